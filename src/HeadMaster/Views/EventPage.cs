/*
 * Shows one event loaded by ID as a table: a title cell with a platform-specific icon, then
 * details, contact and description sections. Blank fields are left out row by row, because AddRow
 * and AddTextArea skip them.
 */
using Xamarin.Forms;
using HeadMaster.Models;
using HeadMaster.ViewModels;
using Common;

namespace HeadMaster.Views
{
    public class EventPage : DetailPage<EventViewModel>
    {
        public EventPage(int modelID) : base(modelID)
        {
            this.Title = "Event";

            Model = new EventViewModel(modelID);

            // Sets the back button text on the page pushed on top of this one.
            NavigationPage.SetBackButtonTitle(this, "Back");
            string image = "";
            if (Device.RuntimePlatform == Device.Android)
            {
                image = "calendar_o.png";

                BackgroundColor = Color.Black;
            }
            else
            {
                image = "event.png";
            }

            AddTitleCell(Model.Title, image);

            TableSection section = new TableSection("Details");
            // EventDate is a Unix timestamp, shown as weekday, month, day and year.
            AddRow("date", Common.DateTimeExtensions.UnixTimeStampToDateTime(Model.EventDate).ToString("ddd MMM d, yyyy"), section);
            AddRow("url", Model.URL, section);
            AddRow("category", Model.Category, section);
            TableView.Root.Add(section);

            section = new TableSection("Contact");
            AddRow("name", Model.ContactName, section);
            AddRow("email", Model.ContactEMail, section);
            AddRow("phone", Model.ContactPhone, section);
            TableView.Root.Add(section);

            section = new TableSection("Description");
            AddTextArea(Model.Description, section);
            TableView.Root.Add(section);
        }
    }
}
