/*
 * Builds the account screen, which shows the site name, the signed-in username, a sign-out button
 * and a small version label. Tapping the version label five times reveals a hidden server picker.
 * Choosing a server writes it to the shared settings and tells the user to sign out and back in.
 * Signing out clears the stored username unless RememberMe is set, then broadcasts the SignOut
 * message.
 */
using System;
using Xamarin.Forms;
using Common;

namespace HeadMaster
{
	public class AccountPage : ContentPage
	{
		SettingsService _settings;
		private MenuPage MenuPage { get; set; }
		DataContext Data;
		Picker picker;

		public AccountPage ()
		{
			_settings = Resolver.Resolve<SettingsService> ();
			Data = Resolver.Resolve<DataContext> ();
			var tapCount = 0;
			MenuPage = new MenuPage ();

			Title = "Account";
			Color textcolor = Color.Black;

			// Only Android gets the dark background, so the text colour switches to light grey to
			// stay readable.
			if (Device.RuntimePlatform == "Android") {
				BackgroundColor = Color.Black;
				textcolor = Color.FromRgb (192, 192, 192);
			}

			var versionText = Config.Version;
			// Any server other than production is prefixed to the version, e.g. Server "Testing"
			// with version "1.0" gives "Testing 1.0".
			if (_settings.Server.ToLower () != "production") {	
				versionText = _settings.Server + " " + versionText;
			}

			var versionLabel = new Label { Text = versionText, 
				FontSize = Font.SystemFontOfSize (10).FontSize , 
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand, 
				TextColor = textcolor
			};
	
			picker = new Picker{Title = "    Server    ",HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = textcolor, TextColor = Color.Black};
			picker.Items.Add ("Testing");
			picker.Items.Add ("Production");
			picker.IsVisible = false;

			
			picker.SelectedIndexChanged += (object sender, EventArgs args) => {
				// SelectedIndex is -1 when nothing is selected, so no server is written then.
				if (picker.SelectedIndex > -1) {
					var server = picker.Items [picker.SelectedIndex];
					_settings.Server = server;
					MessageBox.Show ("Confirm", string.Format ("Server set to {0} sign out and sign in to complete the switch", server), "OK", "Cancel");
				} 


			};
		

			Content = new StackLayout {
				Spacing = 10,
				Padding = 10,
				Children = {
					new Label { Text = string.IsNullOrWhiteSpace(Data.SiteName) ? "MENU" : Data.SiteName, HorizontalOptions = LayoutOptions.CenterAndExpand, TextColor = textcolor},
					new Label { Text = "Signed in as:", HorizontalOptions = LayoutOptions.CenterAndExpand, TextColor = textcolor},
					new Label { Text = _settings.Username, HorizontalOptions = LayoutOptions.CenterAndExpand, TextColor = textcolor},
					new Button { Text = "Sign Out", HorizontalOptions = LayoutOptions.CenterAndExpand, Command = new Command (SignOutClicked)},
					picker,
					versionLabel
				}
			};
		
			var tapRecognizer = new TapGestureRecognizer {
				Parent = this,
				NumberOfTapsRequired = 1,
				Command = new Command (() => {
					// tapCount is captured by this lambda and never reset, so once the fifth tap
					// reveals the picker it stays visible for the life of the page.
					tapCount += 1;

					if( tapCount >= 5){
						picker.IsVisible = true;
					}
				})
			};

			versionLabel.GestureRecognizers.Add(tapRecognizer);
		}

		void SignOutClicked ()
		{
			var settings = Resolver.Resolve<SettingsService>();
			// With RememberMe off the username is blanked before the sign-out broadcast.
			settings.Username = (settings.RememberMe)? settings.Username : "";

			Messages.SignOut.Send();

		}
	}
}
