/*
 * Holds one assignment row plus static helpers over the shared Data store: a lookup by
 * AssignmentID that returns the first match or null, and a filtered list in which a null predicate
 * returns every assignment.
 */
using System;
using Common;
using System.Collections.Generic;
using System.Linq;

namespace HeadMaster.Models
{
	public class Assignment : DataModel
	{
		public string AssignmentName { get; set; }
		public int PeriodID { get; set; }
		public int Omitted { get; set; }
		public int SectionID { get; set; }
		public int Hash { get; set; }
		public string Grade { get; set; }
		public int AssignmentID { get; set; }
		public int TimesCounted { get; set; }
		public int ClassID { get; set; }
		public string AssignmentType { get; set; }
		public string HomeWorkNotes { get; set; }
		public int DueDate { get; set; }
		public int StudentID { get; set; }


		public static Assignment Get (int modelID)
		{
			return Data.Assignments.FirstOrDefault (i => i.AssignmentID == modelID);
		}

		public static List<Assignment> GetList(Func<Assignment, bool> predicate = null)
		{
			return Data.Assignments.Where (predicate ?? (i => true)).ToList ();
		}

		public string GetDisplayDate(string aFormat)
		{
			// A DueDate of 0 means no date and shows as an empty string instead of being
			// converted.
			if (DueDate == 0)
				return "";

			return DueDate.UnixTimeStampToDateTime ().ToString (aFormat);
		}
	}
}
