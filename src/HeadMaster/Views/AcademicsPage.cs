/*
 * Shows the academics list on a black background and opens a detail page for a tapped row, whose
 * key must parse as an integer.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;

namespace HeadMaster.Views
{
    public class AcademicsPage : BaseListViewPage
    {
        public AcademicsPage() : base(new AcademicsViewModel())
        {
            ListView.BackgroundColor = Color.Black;

            ListView.ItemTapped += (sender, args) =>
            {
                if (ListView.SelectedItem == null)
                {
                    return;
                }

                AcademicsDetailPage page = new AcademicsDetailPage(int.Parse((ListView.SelectedItem as ListItemViewModel).Key));
                Navigation.PushAsync(page);

                // Clearing the selection lets the same row be tapped again.
                ListView.SelectedItem = null;
            };
        }
    }
}
