/*
 * Binds a page's title and icon to its binding context's Title and Icon properties.
 */
using Xamarin.Forms;

namespace HeadMaster.Views
{
    public class BasePage : ContentPage
    {
        public BasePage()
        {
            this.SetBinding(ContentPage.TitleProperty, new Binding("Title"));
            this.SetBinding(ContentPage.IconImageSourceProperty, new Binding("Icon"));
        }
    }
}
