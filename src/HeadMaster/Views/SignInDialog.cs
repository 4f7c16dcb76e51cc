/*
 * Opens SignInPage modally inside a NavigationPage and returns a task that the page completes with
 * the session. The push is not awaited, so the task is returned while the dialog is still opening.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Common;
using HeadMaster.Models;

namespace HeadMaster.Views
{
	public static class SignInDialog
	{
		public static Task<MobileSession> ShowAsync (INavigation ParentNavigation = null)
		{
			// A null navigation throws, even though the parameter defaults to null.
			if (ParentNavigation == null) {
				throw new Exception ("SignInDialog.ParentNavigation canot be null");
			}

			var TaskCompletion = new TaskCompletionSource<MobileSession>();
			var dialogTask = TaskCompletion.Task;

			var page = new SignInPage{
				TaskCompletion = TaskCompletion,
			};

			var dialog = new NavigationPage (page);

			ParentNavigation.PushModalAsync (dialog);

			return dialogTask;
		}
	}

}
