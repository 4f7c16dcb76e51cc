/*
 * The shape Json.NET fills from the download: each property takes the array of the same name,
 * except ColorThemes, which is mapped by attribute.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace HeadMaster.Models
{
	/// <summary>
	/// The whole download, one list per table of the payload.
	/// </summary>
	public class MobileData
	{
		public List<Info> Info { get; set; }
		public List<NoInformation> NoInformation { get; set; }
		public List<School> School { get; set; }
		/// <summary>
		/// Without this attribute the property would bind only to a "ColorThemes" key, and the
		/// payload's ColorTheme array would be left unread, keeping the list null.
		/// </summary>
		[JsonProperty ("ColorTheme")]
		public List<ColorTheme> ColorThemes { get; set; }
		public List<Student> Students { get; set; }
		public List<Section> Sections { get; set; }
		public List<Announcement> Announcements { get; set; }
		public List<Assignment> Assignments { get; set; }
		public List<Event> Events { get; set; }
		public List<PeriodGrade> PeriodGrades { get; set; }
		public List<LessonPlan> LessonPlans { get; set; }
		public List<DailyAttend> DailyAttend { get; set; }
		public List<ClassAttend> ClassAttend { get; set; }
		public List<Mint> Mint { get; set; }
		public List<Balance> Balance { get; set; }
		public List<ParentInfo> ParentInfo { get; set; }
	}
}
