/*
 * Keeps its own selected student, chosen through the picker on the app's main page navigation, and
 * sets the page title to that student's display name. The pick command is created once and cached.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Xamarin.Forms;
using HeadMaster.Models;
using Common;

using HeadMaster.Views;

namespace HeadMaster.ViewModels
{
	public class StudentsViewModel : BaseViewModel
	{
		Command pickStudentCommand;

		#region Properties

		public int SelectedStudentID { get; set; }

		public Student SelectedStudent { get; set; }

		#endregion

		public StudentsViewModel()
		{
		}

		#region Commands

		public Command PickStudentCommand {
			get {
				return pickStudentCommand ?? (pickStudentCommand = new Command(async () => await ExecutePickStudentCommand()));
			}
		}

		#endregion

		async Task ExecutePickStudentCommand()
		{
			SelectedStudent = await StudentPicker.ShowAsync(App.MainPage.Navigation);
			await ExecuteLoadItemsCommand();
		}

		/// <summary>
		/// An overridable load step that here only sets Title.
		/// </summary>
		protected virtual async Task ExecuteLoadItemsCommand()
		{
			Title = SelectedStudent.GetDisplayName();
			return;
		}
	}
}
