/*
 * Declares no properties; each payload row becomes an empty object.
 */
namespace HeadMaster.Models
{
	public class NoInformation : DataModel
	{
	}
}
