/*
 * HasBilling is true when ParentInfo.Get() returned a record while this view model was being
 * constructed.
 */
using HeadMaster.Models;
using Xamarin.Forms;

namespace HeadMaster.ViewModels
{
	public class AccountViewModel : BaseViewModel
	{
		private ParentInfo parentInfo;
		
		#region Properties
		
		public bool HasBilling
		{
			get { return parentInfo != null; }
		}

		#endregion

		public AccountViewModel()
		{
			parentInfo = ParentInfo.Get();
		}
	}
}
