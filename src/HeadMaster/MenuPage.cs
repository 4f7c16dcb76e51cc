/*
 * Builds the side menu: a school-name bar above a grouped list whose sections and captions come
 * from the shared MenuViewModel instance. Colours differ by platform, dark on Android and light
 * elsewhere. Items bind their text to Caption, and groups bind to GroupCaption. On Android the
 * group headers are replaced by zero-height cells, so the groups show without visible headings.
 */
using Common;
using HeadMaster.ViewModels;
using HeadMaster.Views;
using Xamarin.Forms;

namespace HeadMaster
{
    public class MenuPage : BasePage
    {
        public MenuViewModel ViewModel { get; private set; }

        public ListView Menu { get; private set; }

        /// <summary>
        /// This property reads and writes the label directly, so it only works once the constructor
        /// has created SchoolNameLabel.
        /// </summary>
        public string SchoolName 
        { 
            get
            { 
                return SchoolNameLabel.Text;
            }
            set
            { 
                SchoolNameLabel.Text = value;
            }
        }

        public Label SchoolNameLabel { get; set;}

        public MenuPage()
        {
            IconImageSource = "bars.png";

            // Every MenuPage uses this one view model instance, so its sections are shared across
            // pages.
            ViewModel = MenuViewModel.SharedInstance;

            Color textColor;
            Color schoolNameBackgroundColor;

            if (Device.RuntimePlatform == Device.Android)
            {
                BackgroundColor = Color.FromHex("333333");
                textColor = Color.FromHex("DDDDDD");
                schoolNameBackgroundColor = Color.FromHex("404040");
            }
            else
            {
                BackgroundColor = Color.FromHex("CCCCCC");
                textColor = Color.FromHex("333333");
                schoolNameBackgroundColor = Color.FromHex("EBEBEC");
            }

            BindingContext = ViewModel;

            SchoolNameLabel = new Label
            {
                TextColor = textColor,
                Text = "Menu",
                FontSize = Device.RuntimePlatform == Device.iOS ? Font.SystemFontOfSize(NamedSize.Small).FontSize : Font.SystemFontOfSize(NamedSize.Medium).FontSize
            };

            Menu = new ListView
            {
				ItemsSource = ViewModel.MenuSections,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
            };

            // Grouping needs MenuSections to be a collection of groups, each holding items that
            // expose Caption.
            Menu.IsGroupingEnabled = true;
            Menu.GroupDisplayBinding = new Binding("GroupCaption");

            if (Device.RuntimePlatform == Device.Android)
            {
                // Other platforms keep the default group header, which shows GroupCaption.
                Menu.GroupHeaderTemplate = new DataTemplate(typeof(HeaderTemplate));
            }

            var cellTemplate = new DataTemplate(typeof(TextCell));
            cellTemplate.SetBinding(TextCell.TextProperty, "Caption");
            // Transparent cells let the page background colour show through.
            cellTemplate.SetValue(Xamarin.Forms.VisualElement.BackgroundColorProperty, Color.Transparent);

            Menu.ItemTemplate = cellTemplate;

            // Zero spacing places the list directly under the school-name bar.
            var stackLayout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new ContentView 
                    {
                        HeightRequest = 22,
                        BackgroundColor = schoolNameBackgroundColor,
                        Padding = new Thickness(10, 36, 0, 5),
                        Content = SchoolNameLabel
                    },
                    Menu
                }
            };

            Content = stackLayout;
        }

        public class HeaderTemplate : ViewCell
        {
            public HeaderTemplate()
            {
                // An empty layout with zero height and zero padding, so a group header takes no
                // space.
                var layout = new StackLayout
                {
                    Padding = new Thickness(0, 0, 0, 0),
                    HeightRequest = 0
                };
                View = layout;
            }
        }

    }
}
