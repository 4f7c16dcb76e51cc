/*
 * Shows one assignment loaded by ID as a titled table whose details section holds only the fields
 * that have a value, since AddRow skips blank ones.
 */
using Xamarin.Forms;
using Common;
using HeadMaster.ViewModels;

namespace HeadMaster.Views
{
    public class AssignmentPage : DetailPage<AssignmentViewModel>
    {
        public AssignmentPage(int modelID) : base(modelID)
        {
            this.Title = "Assignment";

            // The model is built after the base constructor has created the table, so rows are
            // added here rather than through AddRows.
            Model = new AssignmentViewModel(modelID);

            string image = "";
            if (Device.RuntimePlatform == Device.Android)
            {
                image = "file_o.png";
            }
            else
            {
                image = "assignment.png";
            }

            AddTitleCell(Model.AssignmentName, image);

            TableSection section = new TableSection("details");
            AddRow("type", Model.AssignmentType, section);
            AddRow("grade", Model.Grade, section);
            AddRow("omitted", Model.Omitted.ToString(), section);
            AddRow("due", Model.GetDisplayDate("ddd MMM d, yyyy"), section);
            AddRow("notes", Model.HomeWorkNotes, section);
            TableView.Root.Add(section);
        }
    }
}
