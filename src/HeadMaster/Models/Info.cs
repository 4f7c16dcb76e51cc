using System.Linq;

namespace HeadMaster.Models
{
	/// <summary>
	/// Upload stamp of the synced data; LastUploaded is a Unix timestamp.
	/// </summary>
	public class Info : DataModel
	{
		public int LastUploaded { get; set; }

		public static Info Get ()
		{
			return Data.Info.FirstOrDefault ();
		}
	}
}
