using System.Linq;

namespace HeadMaster.Models
{
	/// <summary>
	/// School announcement (ClassID below 1) or class announcement. PublishedDate is a Unix
	/// timestamp.
	/// </summary>
	public class Announcement : DataModel
	{
		public int AnnouncementID { get; set; }
		public int ClassID { get; set; }
		public int StudentID { get; set; }
		public int PublishedDate { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string URL { get; set; }

		public static Announcement Get (int modelID)
		{
			return Data.Announcements.FirstOrDefault (i => i.AnnouncementID == modelID);
		}
	}
}
