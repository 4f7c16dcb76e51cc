/*
 * An empty page type deriving from BasePage, with no content of its own.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;
using Common;
using HeadMaster.DataAccess;

namespace HeadMaster.Views
{
	public class StudentFilterPage : BasePage
	{
		public StudentFilterPage ()
		{
		}

	}
}
