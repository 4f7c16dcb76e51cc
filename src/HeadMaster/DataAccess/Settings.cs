using HeadMaster.Core.Services;

namespace HeadMaster.DataAccess
{
	/// <summary>
	/// The selected student as the pages read it; the selection is the one StudentService keeps.
	/// </summary>
	public class Settings : StudentService
	{
	}
}
