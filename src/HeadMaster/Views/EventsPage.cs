/*
 * The shared feed page, filled by an events view model.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;

namespace HeadMaster.Views
{
    public class EventsPage : BaseFeedPage
    {
        public EventsPage() : base(new EventsViewModel())
        {
        }
    }
}
