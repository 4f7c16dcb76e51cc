namespace HeadMaster.Models
{
	/// <summary>
	/// Event record from the synced data. EventDate is a Unix timestamp.
	/// </summary>
	public class Event : DataModel
	{
		public int EventID { get; set; }
		public int EventDate { get; set; }
		public string Title { get; set; }
		public string Category { get; set; }
		public string Description { get; set; }
		public string URL { get; set; }
		public string ContactName { get; set; }
		public string ContactEMail { get; set; }
		public string ContactPhone { get; set; }
	}
}
