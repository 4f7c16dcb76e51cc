using System.Collections.Generic;
using System.Linq;
using Common;

namespace HeadMaster.Models
{
	/// <summary>
	/// The attendance markings of one month, e.g. "September 2014".
	/// </summary>
	public class MarkingGroup : DataModel
	{
		public string GroupText { get; set; }
		public List<Marking> Markings { get; set; }

		/// <summary>
		/// classID -1 lists the daily marks, any other the marks of that class; groups and
		/// markings are in date order.
		/// </summary>
		public static List<MarkingGroup> List (int studentID, int classID)
		{
			List<Marking> markings;

			if (classID == -1) {
				markings = Data.DailyAttend.Where (i => i.StudentID == studentID)
					.OrderBy (i => i.Date)
					.Select (i => Marking.Create ("Daily", i.Date, i.Mark, i.Notes)).ToList ();
			} else {
				var section = Data.Sections.FirstOrDefault (i => i.StudentID == studentID && i.ClassID == classID);
				var className = section != null ? section.ClassName : string.Empty;
				markings = Data.ClassAttend.Where (i => i.StudentID == studentID && i.ClassID == classID)
					.OrderBy (i => i.Date)
					.Select (i => Marking.Create (className, i.Date, i.Mark, i.Notes)).ToList ();
			}

			return markings.GroupBy (i => i.Date.UnixTimeStampToDateTime ().ToString ("MMMM yyyy"))
				.Select (g => new MarkingGroup { GroupText = g.Key, Markings = g.ToList () })
				.ToList ();
		}
	}
}
