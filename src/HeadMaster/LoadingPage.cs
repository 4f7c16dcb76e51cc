/*
 * Page that shows only a running dark-blue activity indicator, with 8 units of padding above and
 * below.
 */
using Xamarin.Forms;

using Common;

using HeadMaster.Views;

namespace HeadMaster
{
    public class LoadingPage : BasePage
    {
        public LoadingPage()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 8, 0, 8),
                Children = 
                {
                    new ActivityIndicator {
                        // The shared ExColor value is converted to a Forms colour here.
                        Color = ExColor.DarkBlue.ToFormsColor(),
                        IsEnabled = true,
                        IsRunning = true
                    }
                }
            };

            Content = layout;
        }
    }
}
