/*
 * Builds a view model for one student's place in one section, with queries for that student's
 * period grades and assignments. Each instance resolves the data context as it is created. Every
 * lookup filters by both SectionID and StudentID, so rows for other students in the same section
 * are left out.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using HeadMaster.Models;
using Xamarin.Forms;

namespace HeadMaster.ViewModels {
    public class SectionViewModel : Section {
        /// <summary>
        /// A field initializer runs before either constructor body, so Data is set even for the
        /// parameterless constructor.
        /// </summary>
        private DataContext Data = Resolver.Resolve<DataContext> ();

        public SectionViewModel () : base ()
        {
        }

        public SectionViewModel (int sectionID, int studentID) {
            // If no row matches both IDs, model is null and the next line throws a
            // NullReferenceException.
            var model = Data.Sections.FirstOrDefault (i => i.SectionID == sectionID && i.StudentID == studentID);
            this.ClassID = model.ClassID;
            this.SectionID = model.SectionID;
            this.ClassName = model.ClassName;
            this.StudentID = model.StudentID;
            this.OverallGrade = model.OverallGrade;
            this.TeacherName = model.TeacherName;
            this.SubjectName = model.SubjectName;
            this.SectionName = model.SectionName;
            this.PeriodGrade = model.PeriodGrade;
            this.EmailAddress = model.EmailAddress;
            this.Hash = model.Hash;
        }

        /// <summary>
        /// The filter runs again on each get and returns a new list every time.
        /// </summary>
        public List<PeriodGrade> PeriodGrades {
            get {
                return Data.PeriodGrades.Where(i => i.SectionID == SectionID && 
                                               i.StudentID == StudentID).ToList();
            }
        }

        /// <summary>
        /// period must not be null, because its PeriodID is read while ToList runs the filter.
        /// </summary>
        public List<Assignment> GetAssignmentsForPeriod (PeriodGrade period)
        {
            return Data.Assignments.Where (i => i.SectionID == SectionID && 
                                           i.StudentID == StudentID && 
                                           i.PeriodID == period.PeriodID).ToList();
        }
    }
}
