/*
 * Shows a flat list from a list view model, with a busy spinner, a refresh button and a student
 * picker button. Subclasses change the cell layout by overriding BindList and react to selection
 * by overriding ItemSelected. Items load on appearing only while the list is still empty.
 */
using System;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Common;

namespace HeadMaster.Views
{
    public class BaseListViewPage : BasePage
    {
        public CustomListView ListView { get; private set; }

        protected BaseListViewModel ViewModel
        {
            get { return BindingContext as BaseListViewModel; }
        }

        public BaseListViewPage(BaseListViewModel viewModel)
        {
            // The binding context must be set first, since UpdateToolbar and BindList read the
            // view model through it.
            BindingContext = viewModel;

            UpdateToolbar();

            StackLayout stack = new StackLayout { Orientation = StackOrientation.Vertical };

            stack.Padding = new Thickness(0, 8, 0, 8); //this is to prevent double padding on the first row
            var ai = new ActivityIndicator
            {
                Color = ExColor.DarkBlue.ToFormsColor(),
                IsEnabled = true
            };

            ai.SetBinding(ActivityIndicator.IsVisibleProperty, "IsBusy");
            ai.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");

            if (Device.RuntimePlatform == Device.Android)
            {
                stack.BackgroundColor = Color.Black;
            }


            stack.Children.Add(ai);

            ListView = new CustomListView();
            // Forwards every selection change to the virtual ItemSelected, so subclasses need not
            // attach their own handler.
            ListView.ItemSelected += (object sender, SelectedItemChangedEventArgs e) => 
            {
                ItemSelected(sender, e);
            };

            BindList(ListView);

            stack.Children.Add(ListView);

            Content = stack;
        }

        private void UpdateToolbar()
        {
            var refreshButton = new ToolbarItem()
            {
                Command = new Command(OnRefreshTapped),
                IconImageSource = "refresh.png",
                Text = "Refresh",
            };

            ToolbarItems.Add(refreshButton);

            // The view model receives this page's navigation before its PickStudentCommand is
            // bound to the button.
            ViewModel.ParentNavigation = Navigation;

            var selectButton = new ToolbarItem()
            {
                Command = ViewModel.PickStudentCommand,
                IconImageSource = "user.png"
            };

            ToolbarItems.Add(selectButton);
        }

        /// <summary>
        /// Runs Refresh and then reloads the items; any exception's full text is shown in an alert
        /// and the overlay is dismissed either way.
        /// </summary>
        private async void OnRefreshTapped(object sender)
        {
            HUD.Show("");
            try
            {
                await ViewModel.Refresh();
                await ViewModel.ExecuteLoadItemsCommand();
            }
            catch (Exception X)
            {
                await DisplayAlert("Error", X.ToString(), "OK");
            }
            HUD.Dismiss();
        }

        /// <summary>
        /// Default cells are text cells bound to each item's Title, Text, TitleColor and TextColor
        /// properties.
        /// </summary>
        protected virtual void BindList(ListView list)
        {
            list.ItemsSource = ViewModel.Items;

            var cellTemplate = new DataTemplate(typeof(TextCell));
            cellTemplate.SetBinding(TextCell.TextProperty, "Title");
            cellTemplate.SetBinding(TextCell.DetailProperty, "Text");
            cellTemplate.SetBinding(TextCell.TextColorProperty, "TitleColor");
            cellTemplate.SetBinding(TextCell.DetailColorProperty, "TextColor");

            list.ItemTemplate = cellTemplate;
        }

        public virtual void ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            //do nothing.
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The item count check keeps a page that is shown again from reloading a list it
            // already holds.
            if (ViewModel == null || !ViewModel.CanLoadMore || ViewModel.IsBusy || ViewModel.Items.Count > 0)
            {
                return;
            }

            ViewModel.LoadItemsCommand.Execute(null);
        }

    }
}
