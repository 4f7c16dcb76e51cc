/*
 * Base for pages filtered to one student. PickStudentCommand shows the student picker on
 * ParentNavigation, stores the choice in the shared StudentService and reloads. The base load only
 * sets Title to that student's display name.
 */
using System;
using System.Threading.Tasks;

using HeadMaster.Core.Services;
using HeadMaster.Views;
using Xamarin.Forms;
using Common;
using HeadMaster.Models;

namespace HeadMaster.ViewModels
{
	public class StudentFilterViewModel : BaseViewModel
	{
		protected StudentService StudentService = Resolver.Resolve<StudentService>();


		public StudentFilterViewModel()
		{

		}

		#region Properties

		public Command PickStudentCommand
		{
			get { return new Command(async () => await ExecutePickStudentCommand()); }
		}

		public INavigation ParentNavigation
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// A non-null argument replaces the stored navigation. If both are null, this throws before
		/// the picker is shown.
		/// </summary>
		public async Task ExecutePickStudentCommand(INavigation parentNavigation = null)
		{
			if (parentNavigation != null)
			{
				this.ParentNavigation = parentNavigation;
			}
			if (ParentNavigation == null)
			{
				throw new Exception("Parameter parentNavigation must not be null.");
			}
			Student student = await StudentPicker.ShowAsync(ParentNavigation);
			StudentService.SelectedStudent = student;
			await ExecuteLoadItemsCommand();
		}

		public virtual async Task ExecuteLoadItemsCommand()
		{
			Title = StudentService.SelectedStudent.GetDisplayName();
		}
	}
}
