/*
 * A two-label row with a grey caption on the left and a blue detail on the right. When Text is set
 * to URL, E-MAIL, EMAIL or PHONE in any case, a single-tap recognizer is attached to the detail
 * label. A tap then opens the detail text as a web link, a mailto address or a tel number. The
 * handlers read the label's Text when the tap happens, so Detail may be set before or after Text.
 */
using Xamarin.Forms;

namespace Common
{
    public class LabelCell: ViewCell
    {
        static Font TextFont = Font.SystemFontOfSize (NamedSize.Micro);
        static Font DetailFont = Font.SystemFontOfSize (NamedSize.Medium);
        static string DetailColor = "#34aadc";
        static string TextColor = "#8e8e93";

        public Label TextLabel { get; private set;}
        public Label DetailLabel { get; private set;}

        public string Text 
        {
            get
            {
                return this.TextLabel.Text;
            }
            set
            {
                this.TextLabel.Text = value;

                // ToUpper makes the match ignore case, so "Phone" and "phone" both get the phone
                // tap. Any other caption adds no recognizer.
                if (value != null) {
                    if (value.ToUpper() == "URL")
                    {
                        // The command captures DetailLabel and reads it when tapped, so later
                        // changes to Detail are the ones that open.
                        this.DetailLabel.GestureRecognizers.Add(new TapGestureRecognizer {
                            Command = new Command(() => OnHTMLLabelTapped (this.DetailLabel)),
                            NumberOfTapsRequired = 1
                        });
                    }
                    else if (value.ToUpper() == "E-MAIL")
                    {
                        this.DetailLabel.GestureRecognizers.Add(new TapGestureRecognizer {
                            Command = new Command(() => OnEMAILLabelTapped (this.DetailLabel)),
                            NumberOfTapsRequired = 1
                        });
                    }
                    else if (value.ToUpper() == "EMAIL")
                    {
                        this.DetailLabel.GestureRecognizers.Add(new TapGestureRecognizer {
                            Command = new Command(() => OnEMAILLabelTapped (this.DetailLabel)),
                            NumberOfTapsRequired = 1
                        });
                    }
                    else if (value.ToUpper() == "PHONE")
                    {
                        this.DetailLabel.GestureRecognizers.Add(new TapGestureRecognizer {
                            Command = new Command(() => OnPHONELabelTapped (this.DetailLabel)),
                            NumberOfTapsRequired = 1
                        });
                    }
                }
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

        void OnEMAILLabelTapped (Label sender)
        {
            // A tap on an empty detail opens nothing.
            if (sender == null)
                return;
            if (string.IsNullOrEmpty (sender.Text))
                return;

            Device.OpenUri(new System.Uri ("mailto:" + sender.Text));
        }

        void OnPHONELabelTapped (Label sender)
        {
            if (sender == null)
                return;
            if (string.IsNullOrEmpty (sender.Text))
                return;

            // The detail is appended as it stands, so "555 1234" becomes "tel:555 1234" with the
            // space kept.
            Device.OpenUri(new System.Uri ("tel:" + sender.Text));
        }

        void OnHTMLLabelTapped (Label sender)
        {
            if (sender == null)
                return;
            if (string.IsNullOrEmpty (sender.Text))
                return;

            // Opens only text containing HTTP in any case and no space that is a valid absolute
            // URI.
            System.Uri uri;
            if (sender.Text.ToUpper().Contains ("HTTP") && !sender.Text.ToUpper().Contains (" ") && System.Uri.TryCreate (sender.Text, System.UriKind.Absolute, out uri))
            {
                Device.OpenUri(uri);
            }
        }

        public LabelCell()
        {
            // A fixed width of 65 with NoWrap keeps the caption on one line, so a long caption is
            // cut off instead of wrapping.
            this.TextLabel = new Label { 
                ClassId = "cell-label",
                TextColor = Color.FromHex(TextColor), 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                WidthRequest = 65,
                FontSize = TextFont.FontSize,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.NoWrap
            };

            // The detail label has no width request, so it takes whatever room the caption leaves.
            this.DetailLabel = new Label {
                ClassId = "cell-detail",
                TextColor = Color.FromHex(DetailColor),
                FontSize = DetailFont.FontSize,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var horizontal = new StackLayout
            { 
                Orientation = StackOrientation.Horizontal,
                Children = { this.TextLabel, this.DetailLabel } 
            };
            this.View = horizontal;
        }
    }
}
