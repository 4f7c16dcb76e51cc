using System.Linq;

namespace HeadMaster.Models
{
	/// <summary>
	/// Online payment setup; 1 means on.
	/// </summary>
	public class Mint : DataModel
	{
		public int isMintActive { get; set; }
		public int isVanco { get; set; }

		public static Mint Get ()
		{
			return Data.Mint.FirstOrDefault ();
		}
	}
}
