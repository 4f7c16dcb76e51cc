/*
 * A page that lists one student's attendance markings, grouped into table sections. The view model
 * is created and its load command is run first, and then the table is built. The rows come from
 * whatever Items holds at that moment. Cells get their text by direct assignment, so later changes
 * to Items do not reach the table.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Common;

namespace HeadMaster.Views
{
	public class AttendanceDetailPage : BasePage
	{
		public AttendanceDetailViewModel ViewModel {
			get { return BindingContext as AttendanceDetailViewModel; }
		}

		public AttendanceDetailPage(int studentID, int classID = -1)
		{
			AttendanceDetailViewModel viewModel = new AttendanceDetailViewModel(studentID, classID);
			viewModel.LoadItemsCommand.Execute(null);
			BindingContext = viewModel;

			var tableView = new TableView {
				HasUnevenRows = true,
				RowHeight = 30,
				Root = new TableRoot(),
			};

			var tableRoot = tableView.Root;

			// Each group becomes one section titled with its GroupText, holding one cell for each
			// of its markings.
			foreach (MarkingGroup markingGroup in viewModel.Items) {
				var section = new TableSection(markingGroup.GroupText);
				foreach (Marking marking in markingGroup.Markings) {
					var cell = new AttendanceDetailCell();
					cell.Mark.Text = marking.Mark;
					cell.Detail.Text = marking.Detail;
					section.Add (cell);
				}
				tableRoot.Add (section);
			}

			var layout = new StackLayout();
			layout.Children.Add (tableView);

			Content = layout;

			if (Device.RuntimePlatform == Device.Android) {
				Content.BackgroundColor = Color.Black;
			}
		}
	}
}
