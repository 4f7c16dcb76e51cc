/*
 * List cell that shows a class name above a row holding absence text and tardy text. All three are
 * read by binding from whatever object the list assigns as the cell's context. The constructor
 * builds the labels and their layout first and binds them second, because the bindings need the
 * labels to exist. When the list sets BindingContext, the cell copies it onto its root view, so
 * the labels resolve ClassName, AbsenteesText and TardiesText against that item.
 */
using Xamarin.Forms;

namespace HeadMaster
{
	public class AttendanceSummaryCell : ViewCell
	{
        private Label title;
        private Label absentees;
        private Label tardies;

		public AttendanceSummaryCell () : base()
        {
            InitializeControls();
            InitializeBindings();
        }

		protected void InitializeControls()
		{
            // Fixed 21-unit heights and tail truncation keep every row the same height, however
            // long the class name is.
            title = new Label
            {
                HeightRequest = 21,
                FontSize = TitleFont.FontSize,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.FromHex(TitleColor),
                VerticalOptions = LayoutOptions.Start
            };

            absentees = new Label
            {
                FontSize = SubTitleFont.FontSize,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.FromHex(SubTitleColor),
                HeightRequest = 21,
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start
            };

            tardies = new Label
            {
                FontSize = SubTitleFont.FontSize,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.FromHex(SubTitleColor),
                HeightRequest = 21,
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start
            };

            // The title sits on top, and absences and tardies share one horizontal row beneath it,
            // each left-aligned.
            var layout = new StackLayout
            {
                Padding = new Thickness(10, 5, 10, 5),
                Children = 
                {
                   title,
                   new StackLayout
                   {
                       Orientation = StackOrientation.Horizontal,
                       HorizontalOptions = LayoutOptions.StartAndExpand,
                       Children =  
                       {
                           absentees,
                           tardies
                       }
                   }
                }
            };

            View = layout;
        }

        protected void InitializeBindings()
        {
            title.SetBinding(Label.TextProperty, "ClassName");
			absentees.SetBinding(Label.TextProperty, "AbsenteesText");
			tardies.SetBinding(Label.TextProperty, "TardiesText");
		}

        protected override void OnBindingContextChanged()
        {
            // The context is copied before calling the base method, so the root view and its
            // labels already hold the item when the base handling runs.
            View.BindingContext = BindingContext;
            base.OnBindingContextChanged();
        }

        /// <summary>
        /// These are static, so they are built once and shared by every cell.
        /// </summary>
        private static Font TitleFont = Font.SystemFontOfSize(NamedSize.Medium);
        private static Font SubTitleFont = Font.SystemFontOfSize(NamedSize.Small);
        private static string TitleColor = "#34aadc";
        private static string SubTitleColor = "#8e8e93";
	}
}
