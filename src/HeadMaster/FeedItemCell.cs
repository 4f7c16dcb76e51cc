/*
 * List cell that shows an icon beside a title and a subtitle, all three filled by binding from the
 * item the list assigns as the cell's context. The constructor creates the controls and layout,
 * then binds them. When the context changes, the cell hands it to its root view, so the bindings
 * resolve against Icon, Title and SubTitle on that item. On Android the row gets a black
 * background.
 */
using Xamarin.Forms;

namespace HeadMaster
{
    public class FeedItemCell : ViewCell
    {
        private Image icon;
        private Label title;
        private Label subTitle;

        public FeedItemCell() : base()
        {
            InitializeControls();
            InitializeBindings();
        }

        protected void InitializeControls()
        {
            // The icon is a fixed 29 by 29 square, left-aligned and vertically centred in the row.
            icon = new Image
            {
                ClassId = "cell-icon",
                WidthRequest = 29,
                HeightRequest = 29,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };

            // Tail truncation keeps the title on one line, cut at the end when it is too long.
            title = new Label
            {
                ClassId = "cell-title",
                HeightRequest = 21,
                FontSize = TitleFont.FontSize,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.FromHex(TitleColor),
                VerticalOptions = LayoutOptions.End
            };

            subTitle = new Label
            {
                ClassId = "cell-subtitle",
                FontSize = SubTitleFont.FontSize,
                TextColor = Color.FromHex(SubTitleColor),
                LineBreakMode = LineBreakMode.TailTruncation,
                HeightRequest = 21,
                VerticalOptions = LayoutOptions.Start
            };

            // The inner text stack expands to take the width left over after the icon.
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =  
                {
                   icon,
                   new StackLayout
                   {
                       Padding = new Thickness(5, 5, 5, 5),
                       HorizontalOptions = LayoutOptions.StartAndExpand,
                       Children =  
                       {
                          title,
                          subTitle
                       }
                   }
                }
            };

            View = layout;

            // This is set after View is assigned, because it colours that layout.
            if (Device.RuntimePlatform == Device.Android)
            {
                View.BackgroundColor = Color.Black;
            }
        }

        protected void InitializeBindings()
        {
            icon.SetBinding(Image.SourceProperty, "Icon");
            title.SetBinding(Label.TextProperty, "Title");
            subTitle.SetBinding(Label.TextProperty, "SubTitle");
        }

        protected override void OnBindingContextChanged()
        {
            // The root view receives the item before the base handling runs, so the three bindings
            // resolve against it.
            View.BindingContext = BindingContext;
            base.OnBindingContextChanged();
        }

        /// <summary>
        /// These are static, so they are built once and shared by all instances.
        /// </summary>
        private static Font TitleFont = Font.SystemFontOfSize(NamedSize.Medium);
        private static Font SubTitleFont = Font.SystemFontOfSize(NamedSize.Small);
        private static string TitleColor = "#34aadc";
        private static string SubTitleColor = "#8e8e93";
    }
}
