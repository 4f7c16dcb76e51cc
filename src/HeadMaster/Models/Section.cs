/*
 * One class of a student with its teacher and grades as text; Attendance and MarkingGroup match
 * these rows by StudentID and ClassID.
 */
namespace HeadMaster.Models
{
	public class Section : DataModel
	{
		public int StudentID { get; set; }
		public int ClassID { get; set; }
		public int SectionID { get; set; }
		public string ClassName { get; set; }
		public string SubjectName { get; set; }
		public string SectionName { get; set; }
		public string TeacherName { get; set; }
		public string PeriodGrade { get; set; }
		public string OverallGrade { get; set; }
		public string EmailAddress { get; set; }
		public int Hash { get; set; }
	}
}
