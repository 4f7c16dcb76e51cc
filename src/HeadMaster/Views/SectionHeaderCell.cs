/*
 * A header cell for grouped lists that shows the bound GroupText in a single truncated label. It
 * is styled from Styles, and Android overrides the height, the text colour and the background.
 */
using Xamarin.Forms;

namespace HeadMaster.Views
{
	public class SectionHeaderCell : ViewCell
	{
		public SectionHeaderCell ()
		{
			if (Device.RuntimePlatform == Device.Android) {
				Height = 30;
			}else {
				Height = Styles.SectionHeaderHeight;
			}

			var label = new Label
			{
				ClassId = "section-header-cell",
				HeightRequest = 20,
				FontSize = Styles.SectionHeaderFont.FontSize,
				LineBreakMode = LineBreakMode.TailTruncation,
				TextColor = Styles.SectionHeaderTextColor,
				VerticalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.StartAndExpand,
			};

			if (Device.RuntimePlatform == Device.Android) {
				label.TextColor = Color.FromHex ("#D7D7D7");
			}

			label.SetBinding(Label.TextProperty, "GroupText");

			var layout = new StackLayout
			{
				BackgroundColor = Styles.SectionHeaderBackgroundColor,
				Padding = new Thickness(10, 2, 5, 10),
				Children = { label }
			};

			View = layout;

			// This runs after the layout is built, so on Android it replaces the Styles background
			// colour.
			if (Device.RuntimePlatform == Device.Android) {
				View.BackgroundColor = Color.FromHex ("#030303");
			}
		}
	}
}
