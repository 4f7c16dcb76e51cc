/*
 * Account balances as text; Get gives the first synced Balance row, or null when there is none.
 */
using System.Linq;

namespace HeadMaster.Models
{
	public class Balance : DataModel
	{
		public int UserID { get; set; }
		public string CafeteriaBalance { get; set; }
		public string CurrentBalance { get; set; }

		public static Balance Get ()
		{
			return Data.Balance.FirstOrDefault ();
		}
	}
}
