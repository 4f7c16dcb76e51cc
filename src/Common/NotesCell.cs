/*
 * A two-label row with an accent-coloured caption of width 75 on the left and a plainly styled
 * detail label beside it. Text and Detail read and write the labels' Text. The Detail setter goes
 * through SetAndResizeDetailLabel.
 */
using Xamarin.Forms;

namespace Common
{
    public class NotesCell: ViewCell
    {
        /// <summary>
        /// These labels are private fields, unlike the public labels of the other cells, so outside
        /// code can reach them only through Text and Detail.
        /// </summary>
        Label textLabel;
        Label detailLabel;

        public string Text 
        {
            get
            {
                return this.textLabel.Text;
            }
            set
            {
                this.textLabel.Text = value;
            }
        }

        public string Detail 
        {
            get
            {
                return this.detailLabel.Text;
            }
            set
            {
                SetAndResizeDetailLabel (value);
            }
        }

        /// <summary>
        /// This only assigns Text. Any change in size comes from the layout, not from this method.
        /// </summary>
        void SetAndResizeDetailLabel(string value)
        {
            this.detailLabel.Text = value;
        }

        public NotesCell()
        {
            this.textLabel = new Label { 
                ClassId = "notescell-label",
                TextColor = Color.Accent, 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                WidthRequest = 75,
            };

            // With no width request and CenterAndExpand only vertically, the detail takes its
            // natural width after the 75-wide caption.
            this.detailLabel = new Label {
                ClassId = "notescell-detail",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var horizontal = new StackLayout
            { 
                Orientation = StackOrientation.Horizontal,
                Children = { this.textLabel, this.detailLabel } 
            };
            this.View = horizontal;
        }
    }
}
