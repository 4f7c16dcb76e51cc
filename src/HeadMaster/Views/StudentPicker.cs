/*
 * Helpers for picking a student. ShowAsync pushes PickStudentView modally and returns a task that
 * the view completes with the chosen student. AddPickStudentButton gives a page a toolbar button
 * that runs the view model's pick command.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.DataAccess;
using Common;

namespace HeadMaster.Views
{
	public static class StudentPicker {
		public static Task<Models.Student> ShowAsync(INavigation ParentNavigation)
		{
			var TaskCompletion = new TaskCompletionSource<Models.Student>();
			var dialogTask = TaskCompletion.Task;

			var page = new PickStudentView{
				TaskCompletion = TaskCompletion,
			};

			var dialog = new NavigationPage(page);

			ParentNavigation.PushModalAsync(dialog);

			return dialogTask;
		}

		public static void AddPickStudentButton(Page parentPage, StudentFilterViewModel viewModel, INavigation parentNavigation)
		{
			// The view model receives the page's navigation here, before the button can be tapped.
			viewModel.ParentNavigation = parentNavigation;

			var pickStudentButton = new ToolbarItem
			{
				Command = viewModel.PickStudentCommand,
				IconImageSource = "user.png",
				Order = ToolbarItemOrder.Primary,
				Priority = 0,
				Text = "testing",
			};

			parentPage.ToolbarItems.Add(pickStudentButton);
		}
	}
}
