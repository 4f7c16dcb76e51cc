namespace HeadMaster.Models
{
	/// <summary>
	/// One daily attendance mark. Date is a Unix timestamp.
	/// </summary>
	public class DailyAttend : DataModel
	{
		public int StudentID { get; set; }
		public int Date { get; set; }
		public string Mark { get; set; }
		public string Notes { get; set; }
	}
}
