namespace HeadMaster.Models
{
	/// <summary>
	/// One class attendance mark. Date is a Unix timestamp.
	/// </summary>
	public class ClassAttend : DataModel
	{
		public int StudentID { get; set; }
		public int ClassID { get; set; }
		public int Date { get; set; }
		public string Mark { get; set; }
		public string Notes { get; set; }
	}
}
