/*
 * Turns events, lesson plans and announcements from the shared DataContext into FeedItem rows
 * tagged with a Kind string. Feed merges all three sources, while Events and Homework use one
 * each. Each list gets one placeholder item when its source is empty and is sorted by Date
 * ascending. Student-specific rows are limited to StudentService's selected student, which is read
 * when each query runs.
 */
using System;
using Common;
using System.Collections.Generic;
using HeadMaster.Models;
using System.Linq;

namespace HeadMaster.Core.Services
{
	public class FeedService : BaseService
	{
		public List<FeedItem> Feed ()
		{
			var feedItems = new List<FeedItem> ();

			feedItems.AddRange (GetFeedEvents());
			feedItems.AddRange (GetFeedLessonPlans());
			feedItems.AddRange (GetFeedAnnouncments());

			if (feedItems.Count == 0)
				feedItems.Add (GetNoInformationToDisplay());

			// OrderBy is stable, so items with equal Date keep the event, lesson plan,
			// announcement order.
			return feedItems.OrderBy(i => i.Date).ToList();
		}

		public List<FeedItem> Events ()
		{
			var feedItems = new List<FeedItem> ();

			feedItems.AddRange (GetFeedEvents());

			if (feedItems.Count == 0)
				feedItems.Add (GetNoInformationToDisplay());

			// Events and the placeholder all carry StudentID -1, so this filter keeps every event
			// whatever student is selected.
			return feedItems.OrderBy(i => i.Date).Where(i => i.StudentID == _studentService.SelectedStudentID || i.StudentID == -1).ToList();
		}

		public List<FeedItem> Homework ()
		{
			var feedItems = new List<FeedItem> ();

			feedItems.AddRange (GetFeedLessonPlans());

			if (feedItems.Count == 0)
				feedItems.Add (GetNoInformationToDisplay());

			// GetFeedLessonPlans already returns only the selected student's rows, so this filter
			// keeps them all along with the -1 placeholder.
			return feedItems.OrderBy(i => i.Date).Where(i => i.StudentID == _studentService.SelectedStudentID || i.StudentID == -1).ToList();	
		}

		/// <summary>
		/// Resolved when the FeedService is created; SelectedStudentID is read through it each time
		/// a filter runs and is not cached here.
		/// </summary>
		StudentService _studentService = Resolver.Resolve<StudentService> ();

		public FeedItem GetNoInformationToDisplay ()
		{
			// Date is the current time so the placeholder sorts like any other item; Kind
			// "information" selects its icon and ModelKind.Information in FeedItem.
			return new HeadMaster.Models.FeedItem {
				ID = -1,
				Kind = "information",
				StudentID = -1,
				StudentName = "All",
				Date = DateTime.UtcNow.ToUnixTimeStamp (),
				Title = "No Information to Display",
				SubTitle = "",
				Detail = "",
			};
		}

		public IEnumerable<FeedItem> GetFeedEvents ()
		{
			return from i in Data.Events
				select new HeadMaster.Models.FeedItem {
					ID = i.EventID,
					Kind = "event",
					StudentID = -1,
					StudentName = "All",
					Date = i.EventDate,
					Title = i.Title,
					SubTitle = i.Category,
					Detail = i.Description
				};
		}

		public IEnumerable<FeedItem> GetFeedLessonPlans ()
		{
			var lessonPlanIds = new List<int> ();
			var uniqueLessonPlans = new List<LessonPlan> ();

			// Filter out duplicate lesson plans using the lesson plan id per section
			foreach (var item in Data.LessonPlans) {
				// The first plan seen for each LessonPlanID is kept, whatever its section: plans
				// (5, section 1), (5, section 2) and (7, section 1) leave 5 from section 1, and 7.
				if (!lessonPlanIds.Contains (item.LessonPlanID)) {
					uniqueLessonPlans.Add (item);
					lessonPlanIds.Add (item.LessonPlanID);
				}
			}

			// Each unique plan joins its section and then that section's student, so plans without
			// a matching section or student drop out. Only the selected student's rows remain,
			// with the section name as SubTitle and the homework text as Detail.
			return from planSection in
				from lp in uniqueLessonPlans
				join sec in Data.Sections on lp.SectionID equals sec.SectionID
				select new {
					lp = lp,
					sec = sec
				}
				join stu in Data.Students on planSection.sec.StudentID equals stu.StudentID
				select new {
					planSection = planSection,
					stu = stu
				} into row
				where row.planSection.sec.StudentID == _studentService.SelectedStudentID
				select new HeadMaster.Models.FeedItem {
					ID = row.planSection.lp.LessonPlanID,
					Kind = "lessonplan",
					StudentID = row.planSection.sec.StudentID,
					StudentName = row.stu.GetDisplayName(),
					Date = row.planSection.lp.Date,
					Title = row.planSection.lp.Title,
					SubTitle = row.planSection.sec.SectionName,
					Detail = row.planSection.lp.HomeWork,
				};
		}

		/// <summary>
		/// School-wide announcements (ClassID below 1) go to everyone; class announcements (ClassID
		/// above 0) appear once when one of the selected student's sections is in that class.
		/// </summary>
		public IEnumerable<FeedItem> GetFeedAnnouncments ()
		{
			/* Get school announcements. */
			var schoolAnnouncements = from i in Data.Announcements 
				where i.ClassID < 1 
				select new HeadMaster.Models.FeedItem {
					ID = i.AnnouncementID,
					Kind = "schoolannouncement",
					StudentID = -1,
					StudentName = "All",
					Date = i.PublishedDate,
					Title = i.Title,
					SubTitle = i.Description,
					Detail = "",
				};
			// An announcement joins once per matching section; a student with two sections in the
			// same class gets it once, below.
			var classAnnouncements = from announcementSection in
				from i in Data.Announcements
				join sec in Data.Sections on i.ClassID equals sec.ClassID
				select new {
					i = i,
					sec = sec
				}
				join stu in Data.Students on announcementSection.sec.StudentID equals stu.StudentID
				select new {
					announcementSection = announcementSection,
					stu = stu,
				} into row
				where row.announcementSection.i.ClassID > 0 && row.stu.StudentID == _studentService.SelectedStudentID
				select new HeadMaster.Models.FeedItem {
					ID = row.announcementSection.i.AnnouncementID,
					Kind = "classannouncement",
					StudentID = row.stu.StudentID,
					StudentName = row.stu.GetDisplayName(),
					Date = row.announcementSection.i.PublishedDate,
					Title = row.announcementSection.i.Title,
					SubTitle = row.announcementSection.sec.ClassName,
					Detail = row.announcementSection.i.Description,
				};

			var items = new List<FeedItem> ();

			items.AddRange (schoolAnnouncements);
			// Only the first row per announcement ID survives, so SubTitle is the ClassName of the
			// first matching section in Data.Sections order.
			items.AddRange (classAnnouncements.GroupBy (i => i.ID).Select (g => g.First ()));

			return items;
		}

		/// <summary>
		/// Turns the selected student's assignments into items dated by DueDate; an assignment
		/// whose StudentID has no matching student drops out of the join.
		/// </summary>
		public IEnumerable<FeedItem> GetFeedAssignments ()
		{
			return from row in
				from i in Data.Assignments
				join stu in Data.Students on i.StudentID equals stu.StudentID
				select new {
					i = i,
					stu = stu
				}
				where row.i.StudentID == _studentService.SelectedStudentID
				select new HeadMaster.Models.FeedItem {
					ID = row.i.AssignmentID,
					Kind = "assignment",
					StudentID = row.i.StudentID,
					StudentName = row.stu.GetDisplayName(),
					Date = row.i.DueDate,
					Title = row.i.AssignmentName,
					SubTitle = row.i.AssignmentType,
					Detail = row.i.AssignmentType,
				};
		}
	}
}
