/*
 * A vertical stack of name/value rows built by chained Add calls, each of which returns this.
 * Every row holds two labels side by side: the name in the accent colour at a width of 100, and
 * the value in black, or a fixed RGB colour on Android.
 */
using Xamarin.Forms;

namespace HeadMaster.Views
{
	public class PropertyView : StackLayout
	{
		public PropertyView Add(string name, string value)
		{
			//property row layout
			var propertyValueTextColor = Color.Black;
			if (Device.RuntimePlatform == "Android")
			{
				propertyValueTextColor = Color.FromRgb(59, 167, 214);
			}
			var propertyStackLayout = new StackLayout()
			{
				Padding = new Thickness(10, 5, 10, 5),
				Orientation = StackOrientation.Horizontal,
				Children =
				{
					new Label { Text = name, TextColor = Color.Accent, WidthRequest = 100,  HorizontalOptions = LayoutOptions.End },
					new Label { Text = value, TextColor = propertyValueTextColor, HorizontalOptions = LayoutOptions.StartAndExpand }
				}
			};
			//property
			this.Children.Add(propertyStackLayout);
			return this;
		}

		/// <summary>
		/// Appends any view as-is and returns this, so it can be chained with row adds.
		/// </summary>
		public PropertyView Add(View view)
		{
			
			this.Children.Add(view);
			return this;
		}
	}
}
