using System.Collections.Generic;
using System.Linq;

namespace HeadMaster.Models
{
	/// <summary>
	/// One summary row of the attendance screen: absences and tardies of the daily marks
	/// (ClassID -1) or of one class. ClassID -2 is the "No Information to Display" row.
	/// </summary>
	public class Attendance : DataModel
	{
		public int ClassID { get; set; }
		public string ClassName { get; set; }
		public string AbsenteesText { get; set; }
		public string TardiesText { get; set; }

		/// <summary>
		/// A Daily row when the student has daily marks, then, when the school shows class
		/// attendance (-1), one row per section of the student that has class marks.
		/// </summary>
		public static List<Attendance> List (int studentID)
		{
			var rows = new List<Attendance> ();

			var dailyMarks = Data.DailyAttend.Where (i => i.StudentID == studentID).Select (i => i.Mark).ToList ();
			if (dailyMarks.Count > 0)
				rows.Add (Create (-1, "Daily", dailyMarks));

			var school = School.Get ();
			if (school != null && school.ShowClassAttendance == -1) {
				foreach (var section in Data.Sections.Where (i => i.StudentID == studentID)) {
					var classMarks = Data.ClassAttend.Where (i => i.StudentID == studentID && i.ClassID == section.ClassID).Select (i => i.Mark).ToList ();
					if (classMarks.Count > 0)
						rows.Add (Create (section.ClassID, section.ClassName, classMarks));
				}
			}

			if (rows.Count == 0)
				rows.Add (new Attendance { ClassID = -2, ClassName = "No Information to Display", AbsenteesText = "", TardiesText = "" });

			return rows;
		}

		/// <summary>
		/// A mark containing "Absent" counts as an absence and one containing "Tardy" as a tardy,
		/// case aside.
		/// </summary>
		static Attendance Create (int classID, string className, List<string> marks)
		{
			var absentees = marks.Count (i => Contains (i, "absent"));
			var tardies = marks.Count (i => Contains (i, "tardy"));

			return new Attendance {
				ClassID = classID,
				ClassName = className,
				AbsenteesText = string.Format ("Absences: {0}", absentees),
				TardiesText = string.Format ("Tardies: {0}", tardies)
			};
		}

		static bool Contains (string mark, string word)
		{
			return mark != null && mark.ToLower ().Contains (word);
		}
	}
}
