using Common;

namespace HeadMaster.Models
{
	/// <summary>
	/// One attendance mark as shown on the detail page; Detail is the date, then the notes.
	/// </summary>
	public class Marking
	{
		public string ClassName { get; set; }
		public string Mark { get; set; }
		public string Detail { get; set; }
		public int Date { get; set; }

		public static Marking Create (string className, int date, string mark, string notes)
		{
			var detail = "{0} {1}".FormatWith (date.UnixTimeStampToDateTime ().ToString ("ddd MMM d, yyyy"), notes).Trim ();
			return new Marking { ClassName = className, Mark = mark, Detail = detail, Date = date };
		}
	}
}
