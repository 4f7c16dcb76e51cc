/*
 * A sign-in form with username, password, remember-me and sign-in controls, plus a server picker
 * that stays hidden until the version label is tapped five times. The site-number entry is added
 * to or removed from the layout only as needed. Saved settings prefill the form. A successful
 * sign-in saves the settings, closes the modal and completes TaskCompletion with the session. A
 * failure re-enables the form and shows the error.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using HeadMaster.Core.Services;
using Common;
using HeadMaster.DataAccess;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Newtonsoft.Json;

namespace HeadMaster.Views
{
	public class SignInPage : BasePage
	{
		Entry username;
		Entry siteNumber;
		/// <summary>
		/// Index 1 is the slot just after the username entry. The layout starts as username,
		/// password, remember row, button, picker, version label, so inserting here places the site
		/// number before the password.
		/// </summary>
		private const int siteNumberEntryRowIndex = 1;
		/// <summary>
		/// Starts false, matching the fact that InitControls does not put the site entry in the
		/// layout. SetSiteNumberVisible keeps the two in step.
		/// </summary>
		bool siteNumberVisible;
		Entry password;
		Switch rememberMe;
		Button signInButton;
		Picker picker;

		public string Username { 
			get { return username.Text; } 
			set { username.Text = value; }
		}

		public string SiteNumber {
			get { return siteNumber.Text; }
			set { siteNumber.Text = value; }
		}

		public bool SiteNumberVisible {
			get { return siteNumberVisible; }
			set { SetSiteNumberVisible (value); }
		}

		public string Password {
			get { return password.Text; }
			set {password.Text = value;}
		}

		public bool RememberMe {
			get { return rememberMe.IsToggled; }
			set { rememberMe.IsToggled = value; }
		}

		public TaskCompletionSource<Models.MobileSession> TaskCompletion { get; set; }

		private SettingsService _settings = Resolver.Resolve<SettingsService>();
		public SignInPage()
		{
			Title = "Sign In";
			InitControls();

			Username = _settings.Username;
			Password = "";
			SiteNumber = _settings.SiteNumber;
			RememberMe = _settings.RememberMe;
			if (Device.RuntimePlatform == Device.Android) {
				BackgroundColor = Color.Black;
			}

			// The site entry is shown only when a saved site number exists. Its text is set above
			// even while the entry is not in the layout.
			SetSiteNumberVisible(!string.IsNullOrWhiteSpace(SiteNumber));
		}

		void InitControls()
		{
			// The tap handler captures this counter. It is never reset, so every tap from the
			// fifth one on keeps the picker visible.
			int tapCount = 0; 

			var placeholderColor = Color.Black;
			var bgdColor = Color.White;
			if (Device.RuntimePlatform == Device.Android) {
				placeholderColor = Color.FromRgb (192, 192, 192);
				bgdColor = Color.FromRgb(24, 24,24);
			}

			username = new Entry
			{
				ClassId = "sign-in",
				Placeholder = "Enter Username",
				PlaceholderColor = placeholderColor,
				TextColor = placeholderColor,
				BackgroundColor = bgdColor
			};

			password = new Entry
			{
				ClassId = "sign-in",
				IsPassword = true,
				Placeholder = "Enter Password",
				PlaceholderColor = placeholderColor,
				TextColor = placeholderColor,
				BackgroundColor = bgdColor
			};

			siteNumber = new Entry
			{
				ClassId = "sign-in",
				Placeholder = "Enter Site Number",
				PlaceholderColor = placeholderColor,
				TextColor = placeholderColor,
				BackgroundColor = bgdColor
			};

			rememberMe = new Switch
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			signInButton = new Button
			{
				Text = "Sign In"
			};
			signInButton.Clicked += SignInClicked;

			var version = Config.Version;
			// Outside production, the server name is put in front of the version, for example
			// "Testing" plus a space plus the version. The comparison is made on the lower-cased
			// name.
			if (!_settings.Server.ToLower().Equals("production")) {
				version = _settings.Server + " " + version;
			}

			var versionLabel = new Label
			{
				Text = version,
				FontSize = Font.SystemFontOfSize(10).FontSize,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				TextColor = placeholderColor
			};

			picker = new Picker{
				Title = "    Server    ",
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			picker.Items.Add ("Testing");
			picker.Items.Add ("Production");

			// The chosen server is written to settings as soon as a row is picked. The message
			// only asks the user to sign out and sign in again.
			picker.SelectedIndexChanged += (object sender, EventArgs args) => {
				if (picker.SelectedIndex > -1) {
					var selectedServer = picker.Items[picker.SelectedIndex];
					_settings.Server = selectedServer;
					MessageBox.Show("Confirm", String.Format ("Server set to {0} sign out and sign in to complete the switch", selectedServer), "OK", "Cancel");
				}
			};

			var instructionLayout = new StackLayout
			{
				Padding = new Thickness(20),
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {username, password, new StackLayout {
						Orientation = StackOrientation.Horizontal,
						Children = { new Label {
								StyleId = "rememberMe",
								Text = "Remember Me",
								HorizontalOptions = LayoutOptions.Start,
								VerticalOptions = LayoutOptions.CenterAndExpand,
								TextColor = placeholderColor
							}, 
							rememberMe
						}
					}, signInButton, picker, versionLabel
				}
			};

			Content = instructionLayout;
			var tapVesion = new TapGestureRecognizer
			{
				Parent = this,
				NumberOfTapsRequired = 1,
				Command = new Command (() => {
					tapCount++;
					if (tapCount >= 5) {
						picker.IsVisible = true;
					}
				})
			};

			versionLabel.GestureRecognizers.Add(tapVesion);
			picker.IsVisible = false;
		}

		void SetSiteNumberVisible(bool value)
		{
			// Returning early when there is no change keeps Insert from adding the entry twice. It
			// also keeps RemoveAt from removing the password entry that sits at index 1 when the
			// site entry is absent.
			if (value == this.siteNumberVisible) {
				return;
			}

			var instructionLayout = Content as StackLayout;

			// The insert or remove is batched into one layout update. The finally block commits
			// the batch even if the change throws.
			instructionLayout.BatchBegin();

			try {
				if (value) {
					this.siteNumberVisible = true;
					instructionLayout.Children.Insert(siteNumberEntryRowIndex, siteNumber);
				} else {
					this.siteNumberVisible = false;
					instructionLayout.Children.RemoveAt(siteNumberEntryRowIndex);
				}
			} finally {
				instructionLayout.BatchCommit();
			}
		}

		async void SignInClicked(object sender, EventArgs e)
		{
			String errorMessage = null;

			// The inputs stay disabled while the request runs, so a second tap cannot start
			// another sign-in.
			signInButton.IsEnabled = false;
			username.IsEnabled = false;
			siteNumber.IsEnabled = false;
			password.IsEnabled = false;

			Api api = new Api();

			try
			{
				var response = await api.SignInAsync(Username, Password, SiteNumber);
				if (response.Status != System.Net.HttpStatusCode.OK) {
					if (Device.RuntimePlatform == Device.Android) {
						await DisplayAlert("Information", response.ErrorMessage, "OK");
					}else {
						await DisplayAlert("Information", response.ErrorMessage, "OK");
					}

					username.IsEnabled = true;
					siteNumber.IsEnabled = true;
					password.IsEnabled = true;
					signInButton.IsEnabled = true;
					// A Conflict status reveals and focuses the site-number entry. Any other
					// failure sends focus back to the password.
					if (response.Status == System.Net.HttpStatusCode.Conflict)
					{
						SiteNumberVisible = true;
						siteNumber.Focus();
					}
					else
					{
						password.Focus();
					}
					return;
				}

				// The username is always saved. The password and site number are kept only with
				// Remember Me on and are blanked otherwise.
				_settings.RememberMe = RememberMe;
				_settings.Username = Username;
				_settings.Password = RememberMe ? Password : "";
				_settings.SiteNumber = RememberMe ? SiteNumber : "";

				// The modal is closed before the result is set, so the awaiting caller resumes
				// with the dialog already gone.
				await this.Navigation.PopModalAsync();

				TaskCompletion.SetResult(response.Session);
			}
			catch(Exception ex)
			{
				// The full exception text is kept and shown after the catch block, once the form
				// is usable again.
				errorMessage = ex.ToString();

				signInButton.IsEnabled = true;
				username.IsEnabled = true;
				siteNumber.IsEnabled = true;
				password.IsEnabled = true;
			}

			if (errorMessage != null) {
				await DisplayAlert("Error", errorMessage, "OK");
			}
		}
	}
}
