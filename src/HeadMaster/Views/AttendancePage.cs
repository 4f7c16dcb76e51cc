/*
 * A page that shows the selected student's attendance summary as a list, with a busy spinner above
 * it. The toolbar holds a refresh button and a student-pick button. Tapping a row opens the detail
 * page for that student and row class. OnAppearing loads data only while the list is still empty.
 */
using System;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using Common;
using HeadMaster.DataAccess;
using HeadMaster.Models;

namespace HeadMaster.Views
{	
	public class AttendancePage : BasePage
	{
		Settings settings;
		public ListView ListView { get; set; }
		public ActivityIndicator Activity { get; set; }

		public AttendanceSummaryViewModel ViewModel
		{
			get { return BindingContext as AttendanceSummaryViewModel; }
		}
			
		public AttendancePage ()
		{
			settings = Resolver.Resolve<Settings>();
			BindingContext = new AttendanceSummaryViewModel();

			// This must come after the binding context is set, because the pick-student button is
			// handed this.ViewModel, which reads BindingContext.
			UpdateToolbar();

			ListView = new ListView ();
			ListView.ItemsSource = ViewModel.Items;

			var template = new DataTemplate(typeof (AttendanceSummaryCell));

			ListView.ItemTemplate = template;
			ListView.HasUnevenRows = true;
			ListView.RowHeight = 62;
			ListView.ItemSelected += ItemSelected;

			Activity = new ActivityIndicator { Color = Color.Accent
			};
			Activity.IsEnabled = true;
			// The indicator inherits the page's view model as its context, so it shows and spins
			// only while IsBusy is true.
			Activity.SetBinding (ActivityIndicator.IsVisibleProperty, "IsBusy");
			Activity.SetBinding (ActivityIndicator.IsRunningProperty, "IsBusy");

			var stack = new StackLayout { 
				Children = { Activity, ListView },
				Padding = new Thickness (0, 8, 0, 8),
			};

			Content = stack;

			if (Device.RuntimePlatform == Device.Android) {
				Content.BackgroundColor = Color.Black;
			}
		}

		private void UpdateToolbar()
		{
			var refresh = new ToolbarItem
			{
				Command = new Command(OnRefreshTapped),
				IconImageSource = "refresh.png",
				Text = "Refresh",
			};

			ToolbarItems.Add(refresh);

			StudentPicker.AddPickStudentButton(this, this.ViewModel, Navigation);
		}

		/// <summary>
		/// Refresh runs first, then a reload; any failure is shown in an alert, and the HUD is
		/// dismissed either way.
		/// </summary>
		private async void OnRefreshTapped(object sender)
		{
			Common.HUD.Show ("");
			try {
				await ViewModel.Refresh();
				await ViewModel.ExecuteLoadItemsCommand();
			} catch (Exception X) {
				await DisplayAlert("Error", X.ToString(), "OK");
			}
			Common.HUD.Dismiss ();
		}

		public void ItemSelected(object sender, SelectedItemChangedEventArgs e) {
			if (e.SelectedItem == null) {
				return;
			}

			var summary = e.SelectedItem as Attendance;

			if (summary == null) {
				return;
			}

			// A row whose ClassID is -2 opens nothing, but it still has its selection cleared
			// below.
			if (summary.ClassID != -2) {
				var page = new AttendanceDetailPage(settings.SelectedStudentID, summary.ClassID);
				Navigation.PushAsync(page);
			}

			// Clearing the selection lets the same row be tapped again. It also raises
			// ItemSelected with a null item, which the first check returns on.
			ListView.SelectedItem = null;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Loading is skipped when there is nothing more to load, a load is already running, or
			// rows are present. Coming back from a detail page therefore does not reload the list.
			if (ViewModel == null
				|| !ViewModel.CanLoadMore
				|| ViewModel.IsBusy
				|| ViewModel.Items.Count > 0) {
				return;
			}
			ViewModel.LoadItemsCommand.Execute (null);
		}
	}
}
