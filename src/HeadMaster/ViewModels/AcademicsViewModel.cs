/*
 * Builds the academics list for the selected student. Each Section whose StudentID matches becomes
 * one row keyed by SectionID, with the period grade as its text. The base list view model calls
 * LoadItems during a load.
 */
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Xamarin.Forms;
using HeadMaster.DataAccess;
using HeadMaster.Models;
using HeadMaster.Core.Services;
using Common;

namespace HeadMaster.ViewModels
{
	public class AcademicsViewModel : BaseListViewModel
	{
		DataContext data = Resolver.Resolve<DataContext>();
		StudentService studentService = Resolver.Resolve<StudentService>();

		public AcademicsViewModel() { }

		protected override List<ListItemViewModel> LoadItems()
		{
			return (from s in data.Sections where s.StudentID == studentService.SelectedStudentID select s).Select(s => LoadItem(s)).ToList();
		}

		ListItemViewModel LoadItem(Section s)
		{
			var grade = s.PeriodGrade;
			// The title is whatever IUtils.Coalesce returns when given the section name, class
			// name and teacher name, in that argument order.
			string title = DependencyService.Get<IUtils>().Coalesce(s.SectionName, s.ClassName, s.TeacherName);
			return new ListItemViewModel() { Key = s.SectionID.ToString(), Title = title, Text = grade };
		}
	}
}
