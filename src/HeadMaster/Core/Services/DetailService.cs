/*
 * Looks up a single lesson plan, section or announcement by ID in its own resolved DataContext,
 * returning the first match or null when none has that ID.
 */
using Common;
using HeadMaster.Models;
using System.Linq;

namespace HeadMaster.Core.Services
{
	public class DetailService
	{
		private DataContext Data = Resolver.Resolve<DataContext> ();

		public DetailService ()
		{
		}

		public LessonPlan GetLessonPlan (int lessonPlanID)
		{
			return Data.LessonPlans.FirstOrDefault (i => i.LessonPlanID == lessonPlanID);
		}

		public Section GetSection(int sectionID)
		{
			return Data.Sections.FirstOrDefault (i => i.SectionID == sectionID);
		}

		public Announcement GetAnnouncemnt(int announcementID)
		{
			return Data.Announcements.FirstOrDefault (i => i.AnnouncementID == announcementID);
		}
	}
}
