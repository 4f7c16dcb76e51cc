/*
 * Shows one class section for the selected student as a data table: a teacher row, an e-mail row,
 * then one table section per grading period listing that period's assignments newest first. The
 * constructor builds a SectionViewModel from the section ID and the student ID held by the
 * resolved StudentService, then fills the table root. Only after that does it insert a header
 * cell, because AddTitleCell writes into the first section that AddClassInfo created. The finished
 * table sits in a StackLayout that becomes the page content, with a black background on Android.
 */
using System.Linq;

using Xamarin.Forms;

using Common;

using HeadMaster.Core.Services;
using HeadMaster.ViewModels;
using HeadMaster.Views;

namespace HeadMaster
{
    public class AcademicsDetailPage : BasePage
    {
        public TableView TableView { get; set; }

        public SectionViewModel Section { get; set; }

        /// <summary>
        /// This field initializer runs before the constructor body, and the constructor reads
        /// SelectedStudentID from it, so that ID must already be chosen when the page is created.
        /// </summary>
        StudentService studentService = Resolver.Resolve<StudentService>();
        public AcademicsDetailPage(int sectionID)
        {
            Section = new SectionViewModel(sectionID, studentService.SelectedStudentID);

            Title = Section.ClassName;

            TableView = new TableView
            {

                Intent = TableIntent.Data,
                Root = new TableRoot(),
            };

            // These calls fix the table order: teacher, e-mail, then the periods. Root[0] is the
            // teacher section, which the title cell later goes into.
            AddClassInfo(TableView.Root);
            AddEmailInfo(TableView.Root);
            AddPeriodInfo(TableView.Root);

            if (Device.RuntimePlatform == Device.Android)
            {
                AddTitleCell(Section.SubjectName, "file_o.png");
            }
            else
            {
                AddTitleCell(Section.SubjectName, "assignment.png");
            }

            var stackLayout = new StackLayout();
            if (Device.RuntimePlatform == Device.Android)
            {
                stackLayout.BackgroundColor = Color.Black;
            }

            stackLayout.Children.Add(TableView);
            Content = stackLayout;
        }

        void AddClassInfo(TableRoot root)
        {
            var section = new TableSection();
            section.Add(new LabelCell() { Text = "teacher", Detail = Section.TeacherName });
            root.Add(section);
        }

        void AddEmailInfo(TableRoot root)
        {
            var section = new TableSection();
            section.Add(new LabelCell() { Text = "E-Mail", Detail = Section.EmailAddress });
            root.Add(section);
        }
        
        void AddPeriodInfo(TableRoot root)
        {
            foreach (var periodGrade in Section.PeriodGrades)
            {
                // Each period becomes its own section, headed by its name and grade, for example
                // "Q1: A".
                var section = new TableSection("{0}: {1}".FormatWith(periodGrade.PeriodName, periodGrade.Grade));
                var periodAssignments = Section.GetAssignmentsForPeriod(periodGrade);
                // Sorting by due date descending lists the latest assignment first.
                var sortedPeriodAssignmentsDesc = periodAssignments.OrderByDescending(i => i.DueDate).ToList();

                foreach (var assignment in sortedPeriodAssignmentsDesc)
                {
                    // A null grade and an empty grade both leave the cell's grade blank.
                    var gradeString = string.Empty;
                    if (assignment.Grade != null)
                    {
                        var gradeText = assignment.Grade;
                        if (gradeText == "")
                        {
                            gradeString = "";
                        }
                        else
                        {
                            // The grade is parsed with the current culture and written back out,
                            // so "95.0" is shown as "95" where '.' is the decimal separator.
                            var grade = System.Convert.ToDouble(gradeText);
                            gradeString = grade.ToString();
                        }
                    }

                    var dueDateString = assignment.GetDisplayDate("MMM dd");

                    var assignmentCell = new AssignmentCell
                    {
                        Date = dueDateString,
                        Grade = gradeString,
                        Detail = "{0} {1}".FormatWith(assignment.AssignmentName, assignment.Omitted < 0 ? "Omitted" : string.Empty)
                    };

                    section.Add(assignmentCell);
                }

                root.Add(section);
            }
        }

        public void AddTitleCell(string title, string imageSource)
        {
            // Uneven rows let the header's Height of 80 take effect instead of the table's default
            // row height.
            TableView.HasUnevenRows = true;
            var cell = new ImageCell
            {
                ClassId = "cell-detail-header",
                Height = 80,
                ImageSource = imageSource,
                Text = title,
                TextColor = Color.FromHex(TextColor),
            };

            // Root[0] exists only once the sections have been added, so this must run after them.
            // The header lands above the teacher row.
            TableView.Root[0].Insert(0, cell);
        }

        static string TextColor = "#34aadc";
    }
}
