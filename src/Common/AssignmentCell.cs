/*
 * A list cell that lays out three labels in one horizontal row: a small grey date on the left, a
 * blue detail text in the middle and a blue grade on the right. The Date, Grade and Detail
 * properties read and write the labels' Text directly, so setting them changes what the row shows
 * at once. Fonts and colours are static, so every cell shares them.
 */
using Xamarin.Forms;

namespace Common
{
    public class AssignmentCell: ViewCell
    {
        /// <summary>
        /// Only the FontSize of these system fonts is used. The hex colour strings are parsed with
        /// Color.FromHex each time a cell is constructed.
        /// </summary>
        static Font DateFont = Font.SystemFontOfSize (NamedSize.Micro);
        static Font DetailFont = Font.SystemFontOfSize (NamedSize.Medium);
        static string DetailColor = "#34aadc";
        static string DateColor = "#8e8e93";

        public Label DateLabel { get; private set;}
        public Label GradeLabel { get; private set;}
        public Label DetailLabel { get; private set;}

        public string Date 
        {
            get
            {
                return this.DateLabel.Text;
            }
            set
            {
                this.DateLabel.Text = value;
            }
        }

        public string Grade 
        {
            get
            {
                return this.GradeLabel.Text;
            }
            set
            {
                this.GradeLabel.Text = value;
            }
        }

        public string Detail 
        {
            get
            {
                return this.DetailLabel.Text;
            }
            set
            {
                this.DetailLabel.Text = value;
            }
        }

        public AssignmentCell()
        {
            DateLabel = new Label { 
                ClassId = "cell-label",
                TextColor = Color.FromHex(DateColor), 
                FontSize = DateFont.FontSize, 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 58,
                HorizontalTextAlignment = TextAlignment.Center
            };

            DetailLabel = new Label { 
                ClassId = "cell-detail",
                TextColor = Color.FromHex(DetailColor), 
                FontSize = DetailFont.FontSize, 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 200
            };

            GradeLabel = new Label { 
                ClassId = "cell-label",
                TextColor = Color.FromHex(DetailColor), 
                FontSize = DetailFont.FontSize, 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 60,
                HorizontalTextAlignment = TextAlignment.Center
            };

            var horizontal = new StackLayout
            { 
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 10, 0),
                Children = { DateLabel, DetailLabel, GradeLabel } 
            };
            View = horizontal;
        }
    }
}
