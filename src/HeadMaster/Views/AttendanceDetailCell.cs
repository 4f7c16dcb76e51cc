/*
 * A table cell that lays out an attendance mark beside its detail text in one horizontal row: a
 * blue, single-line, tail-truncated mark and a grey, word-wrapped detail. The constructor must
 * create the labels before binding them, because the bindings are set on those same label objects.
 */
using Xamarin.Forms;

using HeadMaster.Models;

namespace HeadMaster.Views
{
	public class AttendanceDetailCell : ViewCell {
		/// <summary>
		/// Applied as the requested height of both labels, so a row with only one line of detail
		/// keeps a 30-unit label height.
		/// </summary>
		const int Height = 30;
		private static Font MarkFont = Font.SystemFontOfSize (NamedSize.Medium);
		private static Font DetailFont = Font.SystemFontOfSize (NamedSize.Small);
		private static string MarkColor = "#34aadc";
		private static string DetailColor = "#8e8e93";
		public Label Mark;
		public Label Detail;

		public AttendanceDetailCell ()
		{
			InitializeControls ();
			InitializeBindings ();
		}

		protected void InitializeControls ()
		{
			Mark = new Label {
				HeightRequest = Height,
				FontSize = MarkFont.FontSize,
				LineBreakMode = LineBreakMode.TailTruncation,
				TextColor = Color.FromHex(MarkColor),
				VerticalOptions = LayoutOptions.Start,
			};

			Detail = new Label {
				FontSize = DetailFont.FontSize,
				LineBreakMode = LineBreakMode.WordWrap,
				TextColor = Color.FromHex (DetailColor),
				HeightRequest = Height,
				VerticalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
			};

			var layout = new StackLayout {
				Padding = new Thickness(10, 5, 10, 5),
				Orientation = StackOrientation.Horizontal,
				Children = { 
					Mark,
					Detail
				}
			};

			View = layout;
		}

		protected void InitializeBindings ()
		{
			Mark.SetBinding (Label.TextProperty, "Mark");
			Detail.SetBinding (Label.TextProperty, "Detail");
		}

		protected override void OnBindingContextChanged ()
		{
			// The root view gets the cell's context, so the Mark and Detail paths resolve against
			// the same item the cell is given.
			View.BindingContext = this.BindingContext;

			base.OnBindingContextChanged ();
		}
	}
}
