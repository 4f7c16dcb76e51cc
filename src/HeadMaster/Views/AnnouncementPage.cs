/*
 * Builds a read-only table for one announcement loaded by ID: a title cell with a
 * platform-specific icon, then an optional section block and a details block. The page title tells
 * a class announcement from a school-wide one, depending on whether the model carries a section
 * with a name.
 */
using System;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using Common;

namespace HeadMaster.Views
{
    public class AnnouncementPage : DetailPage<AnnouncementViewModel>
    {
        public AnnouncementPage(int modelID) : base(modelID)
        {
            Model = new AnnouncementViewModel(modelID);

            TableSection section;
            string image = "";
            if (Device.RuntimePlatform == Device.Android)
            {
                image = "bullhorn.png";
            }
            else
            {
                image = "announcement.png";
            }

            if (Device.RuntimePlatform == Device.Android)
            {
                BackgroundColor = Color.Black;
            }

            AddTitleCell(Model.Title, image);

            // A section object with a blank name counts as a school announcement, so no section
            // table is shown.
            if (Model.Section != null && !string.IsNullOrWhiteSpace(Model.Section.SectionName))
            {
                this.Title = "Class Announcement";
                section = new TableSection("Section");
                AddRow("class", Model.Section.ClassName.TrimEnd(), section);

                // The subject row is skipped when it repeats the class name.
                if (!Model.Section.ClassName.Equals(Model.Section.SubjectName))
                {
                    AddRow("subject", Model.Section.SubjectName.TrimEnd(), section);
                }

                AddRow("section", Model.Section.SectionName.TrimEnd(), section);
                AddRow("teacher", Model.Section.TeacherName.TrimEnd(), section);
                TableView.Root.Add(section);
            }
            else
            {
                this.Title = "School Announcement";
            }

            section = new TableSection("Details");
            // PublishedDate is a Unix timestamp, shown as weekday, month, day and year; AddRow
            // drops any blank value, such as a missing URL.
            AddRow("date", Common.DateTimeExtensions.UnixTimeStampToDateTime(Model.PublishedDate).ToString("ddd MMM d, yyyy"), section);
            AddRow("url", Model.URL, section);
            AddTextArea(Model.Description, section);
            TableView.Root.Add(section);
        }
    }
}
