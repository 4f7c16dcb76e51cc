namespace HeadMaster.Models
{
	/// <summary>
	/// Lesson plan record from the synced data. Date is a Unix timestamp.
	/// </summary>
	public class LessonPlan : DataModel
	{
		public int LessonPlanID { get; set; }
		public int SectionID { get; set; }
		public int Date { get; set; }
		public string Title { get; set; }
		public string URL { get; set; }
		public string HomeWork { get; set; }
	}
}
