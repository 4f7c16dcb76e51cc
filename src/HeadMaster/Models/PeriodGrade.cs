/*
 * One grade of a student for one section and one grading period.
 */
namespace HeadMaster.Models
{
	public class PeriodGrade : DataModel
	{
		public int StudentID { get; set; }
		public int SectionID { get; set; }
		public int PeriodID { get; set; }
		public string PeriodName { get; set; }
		public string Grade { get; set; }
	}
}
