/*
 * A homework detail page that shows a title cell with a platform-specific icon. A "Section" group
 * lists class, subject, section and teacher, and a "Details" group holds the date, URL and the
 * homework text.
 */
using System;
using Xamarin.Forms;
using Common;
using HeadMaster.ViewModels;

namespace HeadMaster.Views
{
	public class LessonPlanPage : DetailPage<LessonPlanViewModel>
	{
		public LessonPlanPage(Int32 modelID) : base(modelID)
		{
			Title = "Homework";
			Model = new LessonPlanViewModel(modelID);

			NavigationPage.SetBackButtonTitle(this, "Back");

			var icon = "";
			if (Device.RuntimePlatform == Device.Android) {
				icon = "book.png";
			} else {
				icon = "homework.png";
			}

			AddTitleCell(Model.Title, icon);

			var section = new TableSection("Section");
			AddRow("class", Model.Section.ClassName, section);
			// The subject row appears only when the class name is not blank and differs from the
			// subject. For example, class "Math" with subject "Math" gives no subject row.
			if (!string.IsNullOrWhiteSpace (Model.Section.ClassName) && !Model.Section.ClassName.Equals(Model.Section.SubjectName)) {
				AddRow("subject", Model.Section.SubjectName, section);
			}
			AddRow("section", Model.Section.SectionName, section);
			AddRow("teacher", Model.Section.TeacherName, section);
			TableView.Root.Add(section);

			section = new TableSection("Details");
			// Date is read as a Unix timestamp and shown as short weekday, short month, day and
			// four-digit year.
			AddRow("date", Model.Date.UnixTimeStampToDateTime().ToString("ddd MMM d, yyyy"), section);
			AddRow("url", Model.URL, section);
			AddTextArea(Model.HomeWork, section);
			TableView.Root.Add(section);
		}
	}
}
