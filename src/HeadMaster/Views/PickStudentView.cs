using System.Collections.Generic;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using HeadMaster.Core.Services;
using System.Threading.Tasks;
using HeadMaster.Pages;
using Common;

namespace HeadMaster.Views
{
	public class PickStudentView : ListPage
	{
		public IEnumerable<Student> Items { get; set; }
		public TaskCompletionSource<Student> TaskCompletion { get; set; }
		private StudentService StudentService = Resolver.Resolve<StudentService>();

		/// <summary>
		/// Rows show "Preferred", so a student without one must have it filled in before the list
		/// is bound.
		/// </summary>
		public PickStudentView() : base("Select Student")
		{
			Cell.SetBinding(TextCell.TextProperty, "Preferred");
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The list is reloaded on every appearance and Preferred falls back to FirstName when
			// blank.
			Items = StudentService.List();
			foreach (Student student in Items)
			{
				if (string.IsNullOrWhiteSpace(student.Preferred))
				{
					student.Preferred = student.FirstName;
				}
			}

			if (Device.RuntimePlatform == Device.Android) {
				ListView.BackgroundColor = Color.Black;
			}
			ListView.ItemsSource = Items;
		}

		public override void ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var item = (Student)e.SelectedItem;

			// Only the first student picked is the result; a cleared selection or a second tap
			// while the picker closes is ignored.
			if (item == null || TaskCompletion.Task.IsCompleted)
				return;

			// The modal is dismissed before the result is set, so the awaiting caller resumes with
			// the picker already closing.
			Navigation.PopModalAsync();
			TaskCompletion.SetResult(item);
		}
	}
}
