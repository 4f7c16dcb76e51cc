/*
 * Copies the stored LessonPlan with the given ID onto this LessonPlan-derived view model. It then
 * builds a SectionViewModel for the plan's section and the student selected in Settings.
 */
using System.Linq;
using HeadMaster.DataAccess;
using HeadMaster.Models;
using Common;

namespace HeadMaster.ViewModels
{
	public class LessonPlanViewModel : LessonPlan
	{
		DataContext data = Resolver.Resolve<DataContext>();
		Settings settings = Resolver.Resolve<Settings>();


		#region Properties
		public SectionViewModel Section { get; private set; }

		#endregion

		public LessonPlanViewModel(int lessonPlanID)
		{
			var lessonPlan = data.LessonPlans.FirstOrDefault(i => i.LessonPlanID == lessonPlanID);
			this.Copy(lessonPlan);

			Section = new SectionViewModel(this.SectionID, settings.SelectedStudentID);
		}
	}
}
