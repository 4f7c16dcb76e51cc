/*
 * Reads the cached Balance, Mint, School and ParentInfo records once at construction and exposes
 * billing flags and balance strings for display. A missing balance shows as "0.0". HasBilling and
 * HasLunch are fixed at construction, while IsPaymentPending is computed on every read.
 * GetBillingNonce requests a billing nonce from the server.
 */
using System;
using HeadMaster.Core.Services;
using HeadMaster.Models;
using Xamarin.Forms;
using Common;
using System.Threading.Tasks;

namespace HeadMaster.ViewModels
{
	public class BillingViewModel
	{
		private Mint mint;
		private School school;
		private ParentInfo parentInfo;
		private Balance balance;

		#region Properties
		
		public int UserID { get { return balance.UserID; } }

		public string CafeteriaBalance
		{
			get
			{
				return balance == null ? "0.0" : (balance.CafeteriaBalance ?? "0.0");
			}
		}

		public string CurrentBalance
		{
			get
			{
				if (balance == null)
				{
					return "0.0";
				}

				return balance.CurrentBalance == null ? "0.0" : balance.CurrentBalance;
			}
		}

		public bool IsPaymentPending
		{
			get
			{
				return GetPaymentPending();
			}
		}

		public bool IsParent
		{
			get
			{
				return parentInfo != null;
			}
		}

		public bool IsMintActive
		{
			get
			{
				return mint != null && mint.isMintActive == 1;
			}
		}

		public bool IsVanco
		{
			get
			{
				return mint == null ? false : (mint.isVanco == 1);
			}
		}

		public bool HasBilling { get; private set; }
		public bool HasLunch { get; private set; }

		public BillingViewModel()
		{
			balance = Balance.Get();
			mint = Mint.Get();
			school = School.Get();
			parentInfo = ParentInfo.Get();
			// HasBilling is true when the school flag equals -1 or the current balance is
			// non-blank. HasLunch applies the same test to the lunch flag and the cafeteria
			// balance.
			HasBilling = school.HasBilling == -1 || !String.IsNullOrWhiteSpace(balance.CurrentBalance);
			HasLunch = school.HasHMLunch == -1 || !String.IsNullOrWhiteSpace(balance.CafeteriaBalance);
		}

		#endregion

		private bool GetPaymentPending()
		{
			var payment = Payment.Get();
			var lastPaymentDate = Info.Get().LastUploaded.UnixTimeStampToDateTime().ToUniversalTime();
			// Payment counts as pending when the last payment date is later than the last upload
			// time, which is converted from a Unix timestamp to UTC.
			return payment.LastPaymentDate > lastPaymentDate;
		}

		public async Task<string> GetBillingNonce()
		{
			var response = await School.GenerateBillingNonce();
			// Any non-OK status shows the error message and returns an empty string in place of a
			// nonce.
			if (response.Status != System.Net.HttpStatusCode.OK)
			{
				await MessageBox.ShowAsync(response.ErrorMessage);
				return string.Empty;
			}

			return response.Nonce;
		}
	}
}
