/*
 * Builds a view model for one announcement, looked up by ID. When the announcement belongs to a
 * class, it also attaches a section view model built from the first loaded section with a matching
 * ClassID.
 */
using System.Linq;
using Xamarin.Forms;
using Common;
using HeadMaster.Models;

namespace HeadMaster.ViewModels {
    public class AnnouncementViewModel : Announcement {
        public SectionViewModel Section { get; private set; }

        public AnnouncementViewModel (int modelID)
        {
            var model = Announcement.Get (modelID);
            this.Copy (model);
            // A ClassID of -1 skips the lookup, so Section stays null.
            if (ClassID != -1) {
                // Section rows carry a StudentID, so several can share a ClassID; only the first
                // match is used.
                var section = DataModel.Data.Sections.Where (i => i.ClassID == ClassID)
                                                    .FirstOrDefault();
                if (section != null) {
                    // This constructor sets no fields, so each value is assigned by hand here; if
                    // nothing matches, Section stays null.
                    Section = new SectionViewModel();
                    Section.ClassID = section.ClassID;
                    Section.ClassName = section.ClassName;
                    Section.Hash = section.Hash;
                    Section.OverallGrade = section.OverallGrade;
                    Section.PeriodGrade = section.PeriodGrade;
                    Section.SectionID = section.SectionID;
                    Section.SectionName = section.SectionName;
                    Section.StudentID = section.StudentID;
                    Section.SubjectName = section.SubjectName;
                    Section.TeacherName = section.TeacherName;
                }
            }
        }
    }
}
