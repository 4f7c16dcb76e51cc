/*
 * Hosts a grouped, scrolling feed whose items open a detail page by kind, with a busy spinner, a
 * refresh button and a student picker in the toolbar. The view model given to the constructor
 * becomes the binding context and supplies the grouped items, the busy flag and the index of
 * today's row. Loading starts when the page appears, and the list scrolls to today's row after the
 * first load and after each manual refresh or student pick.
 */
using System;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Common;

namespace HeadMaster.Views
{
    public class BaseFeedPage : BasePage
    {
        /// <summary>
        /// Holds the page title at the moment a detail page was opened, or empty after tapping an
        /// information item.
        /// </summary>
        public string SavedTitle { get; set; }
        public int TopRowIndex { get; set; }
        public int TopItemIndex { get; set; }
        public int TopSectionIndex { get; set; }
        public CustomListView ListView { get; set; }
        private BaseFeedViewModel ViewModel
        {
            get { return BindingContext as BaseFeedViewModel; }
        }

        /// <summary>
        /// Set after the first load that scrolls to today, so later loads keep the user's scroll
        /// position.
        /// </summary>
        private bool hasScrolledToToday = false;

        public BaseFeedPage(BaseFeedViewModel viewModel)
        {
            // Grouping is switched on before binding; the list below also groups, with headers
            // bound to each group's GroupText.
            viewModel.IsGroupingEnabled = true;

            BindingContext = viewModel;

            UpdateToolbar();

            StackLayout stack = new StackLayout { Orientation = StackOrientation.Vertical };

            var ai = new ActivityIndicator
            {
                Color = ExColor.DarkBlue.ToFormsColor(),
                IsEnabled = true
            };

            // Visibility and animation both follow IsBusy, so the spinner shows only while
            // loading.
            ai.SetBinding(ActivityIndicator.IsVisibleProperty, "IsBusy");
            ai.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            stack.Children.Add(ai);

            ListView = new CustomListView();
            ListView.ClassId = "listview-feed";

            if (Device.RuntimePlatform == Device.Android)
            {
                BackgroundColor = Color.Black;
            }

            ListView.ItemsSource = ViewModel.GroupedItems;

            ListView.IsGroupingEnabled = true;
            ListView.GroupDisplayBinding = new Binding("GroupText");

            var headerTemplate = new DataTemplate(typeof(SectionHeaderCell));

            ListView.GroupHeaderTemplate = headerTemplate;

            ListView.HasUnevenRows = true;
            ListView.RowHeight = 64; //a smaller value -> faster rendering 

            var cellTemplate = new DataTemplate(typeof(FeedItemCell));

            ListView.ItemTapped += (sender, args) =>
            {
                if (ListView.SelectedItem == null)
                {
                    return;
                }

                // Each tapped row is expected to be a FeedItem; its kind picks the detail page and
                // its ID loads that page's model.
                FeedItem item = ListView.SelectedItem as FeedItem;

                switch (item.ModelKind)
                {
                    // Information items have no detail page; tapping one only clears the
                    // selection.
                    case HeadMaster.Models.ModelKind.Information:
                        SavedTitle = string.Empty;
                        ListView.SelectedItem = null;
                        break;
                    case HeadMaster.Models.ModelKind.Event:
                        SavedTitle = Title;
                        Navigation.PushAsync(new EventPage(item.ID));
                        ListView.SelectedItem = null;
                        break;
                    case HeadMaster.Models.ModelKind.LessonPlan:
                        SavedTitle = Title;
                        Navigation.PushAsync(new LessonPlanPage(item.ID));
                        ListView.SelectedItem = null;
                        break;
                    case HeadMaster.Models.ModelKind.Assignment:
                        SavedTitle = Title;
                        Navigation.PushAsync(new AssignmentPage(item.ID));
                        ListView.SelectedItem = null;
                        break;
                    case HeadMaster.Models.ModelKind.Announcement:
                        SavedTitle = Title;
                        Navigation.PushAsync(new AnnouncementPage(item.ID));
                        ListView.SelectedItem = null;
                        break;
                    default:
                        break;
                }
            };

            ListView.ItemTemplate = cellTemplate;

            stack.Children.Add(ListView);

            Content = stack;
        }

        private void UpdateToolbar()
        {
            string refreshImage;

            if (Device.RuntimePlatform == Device.Android)
            {
                refreshImage = "refresh.png";
            }
            else
            {
                refreshImage = "refresh.png";
            }

            var refreshButton = new ToolbarItem()
            {
                Command = new Command(OnRefreshTapped),
                IconImageSource = refreshImage,
                Text = "refresh",
                Priority = 0,
            };

            ToolbarItems.Add(refreshButton);

            // Adds the student picker button after the refresh button, using this page's view
            // model and navigation.
            StudentPicker.AddPickStudentButton(this, ViewModel, Navigation);
        }

        /// <summary>
        /// Runs the view model's Refresh, then reloads its items and jumps to today's row; any
        /// exception is shown in full in an alert, and the overlay is dismissed on both paths.
        /// </summary>
        private async void OnRefreshTapped(object sender)
        {
            HUD.Show("");
            try
            {
                await ViewModel.Refresh();
                await ViewModel.ExecuteLoadItemsCommand();
                ListView.ScrollToPosition(ViewModel.TodayIndex, false);
            }
            catch (Exception X)
            {
                await DisplayAlert("Error", X.ToString(), "OK");
            }
            HUD.Dismiss();
        }

        /// <summary>
        /// Lets the user pick a student through the view model, then scrolls to the view model's
        /// today index.
        /// </summary>
        private async void OnSelectStudentTapped(object sender)
        {
            await ViewModel.ExecutePickStudentCommand(Navigation);
            ListView.ScrollToPosition(ViewModel.TodayIndex, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Skips loading when there is no view model, nothing more to load, or a load already
            // running.
            if (ViewModel == null || !ViewModel.CanLoadMore || ViewModel.IsBusy)
            {
                return;
            }

            Refresh();
        }

        /// <summary>
        /// Repeats the OnAppearing guard because it can be called directly; after loading, it
        /// scrolls to today's row only the first time.
        /// </summary>
        public async void Refresh()
        {
            if (ViewModel == null || !ViewModel.CanLoadMore || ViewModel.IsBusy)
            {
                return;
            }

            await ViewModel.LoadItems();
            if (hasScrolledToToday)
            {
                return;
            }
            ListView.ScrollToPosition(ViewModel.TodayIndex, false);
            hasScrolledToToday = true;
        }

    }
}
