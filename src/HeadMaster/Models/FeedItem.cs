/*
 * Describes one feed row, whose Kind string decides both its icon image name and the ModelKind it
 * maps to. The icon table is built once, in the static constructor, from the runtime platform:
 * Android uses one set of image names and every other platform another, all ending in .png.
 * GroupText formats Date as a heading of weekday, month, day and year.
 */
using System;
using Common;
using System.Collections.Generic;
using Xamarin.Forms;

namespace HeadMaster.Models
{
	public class FeedItem
	{
		public int ID { get; set; }
		public int Index { get; set; }
		public int RowIndex { get; set; }
		public int SectionIndex { get; set; }

		public int StudentID { get; set; }
		public string StudentName { get; set; }
		public string Kind { get; set; }
		public string Title { get; set; }
		public string SubTitle { get; set; }
		public string Detail { get; set; }
		public int Date { get; set; }

		public string Icon { get { return GetIcon (); } }

		public ModelKind ModelKind { get { return GetModelKind (); } }

		public string DebugInfo {
			get {
				return "{0}, {1}, {2}, {3}".FormatWith(ID, StudentName, Kind, Title);
			}
		}

		public string GroupText {
			get { return Date.UnixTimeStampToDateTime().ToString("ddd - MMM d, yyyy"); }
		}

		static Dictionary<string, string> _iconMap;

		string GetIcon()
		{
			// An unrecognized Kind falls back to the "default" flag icon; a null Kind makes
			// ContainsKey throw ArgumentNullException.
			if (!_iconMap.ContainsKey (Kind))
				return _iconMap["default"];
			
			return _iconMap [Kind];
		}
			
		static FeedItem ()
		{
			var ext = ".png";
			string flagIconAppend = "";
			string eventIconAppend = "";
			string assigmentIconAppend = "";
			string announcementIconAppend = "";
			string classAnnouncementIconAppend = "";
			string homeworkIconAppend = "";
			string noInfoIconAppend = "";


			// The two platforms differ only in image names, and both announcement kinds share one
			// image.
			if (Xamarin.Forms.Device.RuntimePlatform == Device.Android) {
				flagIconAppend = "icon_flag";
				eventIconAppend = "calendar_o";
				assigmentIconAppend = "file_o";
				announcementIconAppend = "bullhorn";
				classAnnouncementIconAppend = "bullhorn";
				homeworkIconAppend = "book";
				noInfoIconAppend = "Information";
			} else {
				flagIconAppend = "icon_flag";
				eventIconAppend = "event-small";
				assigmentIconAppend = "assignment-small";
				announcementIconAppend = "announcement-small";
				classAnnouncementIconAppend = "announcement-small";
				homeworkIconAppend = "homework-small";
				noInfoIconAppend = "Information-small";
			}

			var iconMap = new Dictionary<string, string>();
			iconMap.Add("default", flagIconAppend + ext);
			iconMap.Add("event", eventIconAppend + ext);
			iconMap.Add("assignment", assigmentIconAppend + ext);
			iconMap.Add("schoolannouncement", announcementIconAppend + ext);
			iconMap.Add("classannouncement", classAnnouncementIconAppend + ext);
			iconMap.Add("lessonplan", homeworkIconAppend + ext);
			iconMap.Add("information", noInfoIconAppend + ext);

			_iconMap = iconMap;
		}

		public ModelKind GetModelKind ()
		{
			// Matching is exact and case-sensitive; both announcement kinds map to
			// ModelKind.Announcement, and anything else unmatched maps to Unknown.
			if (Kind.Equals ("lessonplan")) {
				return ModelKind.LessonPlan;
			} else if (Kind.Equals ("assignment")) {
				return ModelKind.Assignment;
			} else if (Kind.Equals ("event")) {
				return ModelKind.Event;
			} else if (Kind.Equals ("schoolannouncement")) {
				return ModelKind.Announcement;
			} else if (Kind.Equals ("classannouncement")) {
				return ModelKind.Announcement;
			} else if (Kind.Equals ("information")) {
				return ModelKind.Information;
			} else {
				return ModelKind.Unknown;
			}
		}

	}
}
