/*
 * Base for list pages whose rows come from an overridable LoadItems. ExecuteLoadItemsCommand first
 * updates the student title through the base class. It then runs LoadItems on a worker task and
 * copies the results into Items. When IsGroupingEnabled is set, it also rebuilds GroupedItems
 * keyed by each row's Group. Both collections are cleared and refilled in place.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Linq;

using Newtonsoft.Json;
using Xamarin.Forms;
using HeadMaster.Models;
using Common;
using System.Collections.Generic;

namespace HeadMaster.ViewModels
{
	public class BaseListViewModel : StudentFilterViewModel
	{
		ObservableCollection<ListItemViewModel> items = new ObservableCollection<ListItemViewModel>();
		ObservableCollection<ListItemCollection> groupedItems = new ObservableCollection<ListItemCollection>();
		ListItemViewModel selectedItem;
		Command loadItemsCommand;

		public BaseListViewModel()
		{
		}

		#region Properties

		public bool IsGroupingEnabled { get; set; }


		public ObservableCollection<ListItemViewModel> Items
		{
			get { return items; }
			set { items = value; OnPropertyChanged("Items"); }
		}

		public ObservableCollection<ListItemCollection> GroupedItems
		{
			get { return groupedItems; }
			set { groupedItems = value; OnPropertyChanged("GroupedItems"); }
		}

		public ListItemViewModel SelectedItem
		{
			get { return selectedItem; }
			set { selectedItem = value; OnPropertyChanged("SelectedItem"); }
		}

		public Command LoadItemsCommand
		{
			get
			{
				return loadItemsCommand ?? (loadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand()));
			}
		}
		#endregion

		public override async Task ExecuteLoadItemsCommand()
		{
			await base.ExecuteLoadItemsCommand(); //UPDATES THE STUDENT_FILTER
			if (IsBusy)
				return;

			IsBusy = true;
			try
			{
				Items.Clear();
				// LoadItems runs on a worker, and the calling thread is free until it is done.
				var loadItemsTask = new Task<List<ListItemViewModel>>(() => { return LoadItems(); });
				loadItemsTask.Start();
				await loadItemsTask;

				// Result is read only after the await, so the list is complete here.
				foreach (var item in loadItemsTask.Result)
					Items.Add(item);

				if (IsGroupingEnabled)
				{
					// GroupBy keeps groups in the order each key first appears, and rows keep
					// their Items order within a group. Example: rows grouped X, Y, X produce
					// group X with two rows, then group Y.
					var groupedItems = Items.GroupBy(i => i.Group).Select(grp => grp);

					GroupedItems.Clear();
					foreach (var group in groupedItems)
					{
						var newGroup = new ListItemCollection(group.Key);
						foreach (var item in group)
							newGroup.Add(item);

						GroupedItems.Add(newGroup);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends here and is shown as a connection error, including one thrown
				// by LoadItems inside the awaited task.
				MessageBox.Show("Error", "Unable to connect to the server.", "OK", "");
			}

			IsBusy = false;
		}

		/// <summary>
		/// Finds a loaded row by Key. Returns null when no row matches.
		/// </summary>
		public ListItemViewModel GetFeedItem(string key)
		{
			return Items.FirstOrDefault(i => i.Key == key);
		}

		protected virtual List<ListItemViewModel> LoadItems()
		{
			return new List<ListItemViewModel>();
		}
	}
}
