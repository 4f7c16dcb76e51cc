using System;
using Common;
using System.Linq;
using System.Threading.Tasks;
using HeadMaster.Core.Services;

namespace HeadMaster.Models
{
	public class School : DataModel
	{
		public string SchoolEmail { get; set; }
		public int ShowClassAttendance { get; set; }
		public string SchoolName { get; set; }
		public string SchoolWebsite { get; set; }

		// Indicates whether or not the HM_Lunch table is populated.
		public int HasHMLunch { get; set; }

		// Indicates whether or not the School has billing capabilities. True if yes; False otherwise.
		public int HasBilling { get; set; }

		/// <summary>
		/// Asks the server for a billing nonce with the current session token. Check the Status and
		/// ErrorMessage fields, because Nonce is filled in even on failure.
		/// </summary>
		public static async Task<BillingNonceResponse> GenerateBillingNonce()
		{
			var api = new Api ();

			return await api.BillingNonce (Data.SessionToken);
		}

		/// <summary>
		/// Returns the first school record, or null when none is synced.
		/// </summary>
		public static School Get()
		{
			return Data.School.FirstOrDefault ();
		}
	}
}
