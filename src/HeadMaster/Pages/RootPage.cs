using Xamarin.Forms;
using Common;
using HeadMaster.Models;
using HeadMaster.ViewModels;
using HeadMaster.Views;

namespace HeadMaster.Pages
{
	/// <summary>
	/// The main page: the menu as Flyout and the chosen screen as Detail, each in its own
	/// NavigationPage. Not signed in, it shows the loading page under the sign-in dialog.
	/// </summary>
	public class RootPage : FlyoutPage
	{
		static RootPage sharedInstance;
		public static RootPage SharedInstance
		{
			get
			{
				// Created on first use, and again after ClearSharedInstance.
				sharedInstance = sharedInstance ?? new RootPage();
				return sharedInstance;
			}
		}

		DataContext data = Resolver.Resolve<DataContext>();
		MenuPage menuPage;

		public bool IsSignedIn
		{
			get { return data.HasData; }
		}

		public RootPage()
		{
			// A Flyout page must have a title.
			menuPage = new MenuPage { Title = "Menu" };
			menuPage.Menu.ItemSelected += MenuItemSelected;
			Flyout = menuPage;

			Messages.SignOut.Subscribe(this, SignOut);
			Messages.ShowFeed.Subscribe(this, () => ShowPage(new FeedPage()));
			Messages.ClearSharedInstance.Subscribe(this, () => sharedInstance = null);

			if (IsSignedIn)
				ShowSignedIn();
			else
				SignIn();
		}

		/// <summary>
		/// Stores the session from the dialog and downloads its data; a failed download asks for
		/// sign-in again.
		/// </summary>
		async void SignIn()
		{
			ShowPage(new LoadingPage());

			var session = await SignInDialog.ShowAsync(Navigation);
			data.SetSession(session);

			if (await data.RefreshData())
			{
				ShowSignedIn();
				return;
			}

			await MessageBox.ShowAsync("Unable to download the school's data. Please sign in again.");
			SignIn();
		}

		void ShowSignedIn()
		{
			menuPage.SchoolName = School.Get().SchoolName;
			MenuViewModel.SharedInstance.ShowBilling = new AccountViewModel().HasBilling;
			ShowPage(new FeedPage());
		}

		void SignOut()
		{
			data.ClearAll();
			Payment.Delete();
			SignIn();
		}

		void MenuItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var item = e.SelectedItem as HeadMaster.ViewModels.MenuItem;
			if (item == null)
				return;

			ShowPage(CreatePage(item.Kind));
			menuPage.Menu.SelectedItem = null;
			IsPresented = false;
		}

		Page CreatePage(MenuItemKind kind)
		{
			switch (kind)
			{
				case MenuItemKind.Events:
					return new EventsPage();
				case MenuItemKind.Homework:
					return new HomeworkPage();
				case MenuItemKind.Academics:
					return new AcademicsPage();
				case MenuItemKind.Attendance:
					return new AttendancePage();
				case MenuItemKind.Billing:
					return new BillingPage();
				case MenuItemKind.Account:
					return new AccountPage();
				default:
					return new FeedPage();
			}
		}

		void ShowPage(Page page)
		{
			Detail = new NavigationPage(page);
		}
	}
}
