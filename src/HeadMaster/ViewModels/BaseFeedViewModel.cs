/*
 * Base for feed pages. A subclass supplies items by overriding ParseFeed, and
 * ExecuteLoadItemsCommand fills the flat FeedItems list, an optional grouped list and TodayIndex.
 * Every item records its flat Index, and also its SectionIndex and RowIndex when grouping is on,
 * so views can locate it in either layout. GetDetailViewModel maps an item to a detail view model
 * by Kind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Linq;

using Newtonsoft.Json;
using Xamarin.Forms;
using HeadMaster.Models;
using HeadMaster.Core.Services;
using Common;

namespace HeadMaster.ViewModels
{
	public class BaseFeedViewModel : StudentFilterViewModel
	{
		protected FeedService FeedService = Resolver.Resolve<FeedService>();

		int todayIndex;
		ObservableCollection<FeedItem> feedItems = new ObservableCollection<FeedItem>();
		ObservableCollection<FeedItemCollection> groupedItems = new ObservableCollection<FeedItemCollection>();
		FeedItem selectedFeedItem;
		Command loadItemsCommand;

		public BaseFeedViewModel():base()
		{
			Title = "Feed";
			Icon = "icon_flag.png";
		}

		#region Properties

		public int TodayIndex
		{
			get { return todayIndex; }
			set { todayIndex = value; OnPropertyChanged("TodayIndex"); }
		}

		public ObservableCollection<FeedItem> FeedItems
		{
			get { return feedItems; }
			set { feedItems = value; OnPropertyChanged("FeedItems"); }
		}

		public bool IsGroupingEnabled { get; set; }

		public ObservableCollection<FeedItemCollection> GroupedItems
		{
			get { return groupedItems; }
			set { groupedItems = value; OnPropertyChanged("GroupedItems"); }
		}

		public FeedItem SelectedFeedItem
		{
			get { return selectedFeedItem; }
			set { selectedFeedItem = value; OnPropertyChanged("SelectedFeedItem"); }
		}

		public Command LoadItemsCommand
		{
			get
			{
				return loadItemsCommand ?? (loadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand())); 
			}
		}

		#endregion

		#region UTILITIES

		/// <summary>
		/// The epoch value has unspecified Kind, so ToLocalTime treats it as UTC and shifts it to
		/// local time. The subtraction ignores Kind, so a local dateTime yields its Unix timestamp
		/// in seconds.
		/// </summary>
		public static double DateTimeToUnixTimestamp(DateTime dateTime)
		{
			return (dateTime - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds;
		}

		#endregion

		public async Task LoadItems()
		{
			await ExecuteLoadItemsCommand();
		}

		public override async Task ExecuteLoadItemsCommand()
		{
			await base.ExecuteLoadItemsCommand(); //UPDATES THE STUDENT_FILTER
			if (IsBusy)
				return;

			IsBusy = true;
			try
			{
				FeedItems.Clear();

				var feedItemsList = await ParseFeed();

				FeedItem todayItem = null;
				DateTime today = DateTime.Now.Date;

				foreach (FeedItem item in feedItemsList)
				{
					DateTime itemDate = item.Date.UnixTimeStampToDateTime().Date;
					// Example: items dated yesterday, tomorrow and next week make the tomorrow
					// item, Index 1, become todayItem, so TodayIndex is 1. If every item is in the
					// past, TodayIndex is the last index; an empty feed gives -1.
					if (todayItem == null && itemDate >= today)
					{
						todayItem = item;
					} //THIS ALLOWS US TO FIND THE FIRST FUTURE ITEM IN THE LIST REGARDLESS OF GROUPING
					item.Index = FeedItems.Count;
					FeedItems.Add(item);	
				}
				if (IsGroupingEnabled)
				{
					GroupedItems.Clear();

					foreach (var c in ParseGroup(feedItemsList))
					{
						c.Index = GroupedItems.Count;
						GroupedItems.Add(c);
					}

				}
				this.TodayIndex = todayItem != null ? todayItem.Index : FeedItems.Count - 1; //WE FOUND A FUTURE ITEM? SLOT : LAST ITEM
			}
			catch (Exception ex)
			{
				// Any exception lands here, including one from ParseFeed, and is shown as a
				// connection error. IsBusy is reset after the catch.
				MessageBox.Show("Error", "Unable to connect to the server.", "OK", "");
			}

			IsBusy = false;
		}

		/// <summary>
		/// Groups items by GroupText in first-appearance order and keeps feed order inside each
		/// group. Example: texts A, B, A give group A at Index 0 and B at Index 1, and the third
		/// item gets SectionIndex 0 and RowIndex 1.
		/// </summary>
		private ObservableCollection<FeedItemCollection> ParseGroup(List<FeedItem> items)
		{
			var collection = new ObservableCollection<FeedItemCollection>();

			foreach (var item in items)
			{
				var group = collection.FirstOrDefault(g => g.GroupText == item.GroupText);
				if (group == null)
				{
					group = new FeedItemCollection(item.GroupText);
					group.Index = collection.Count;
					item.RowIndex = group.Count;
					item.SectionIndex = collection.Count;
					group.Add(item);
					collection.Add(group);
				}
				else
				{
					item.RowIndex = group.Count;
					item.SectionIndex = group.Index;
					group.Add(item);
				}
			}

			return collection;
		}

		public FeedItem GetFeedItem(int id)
		{
			return FeedItems.FirstOrDefault(i => i.ID == id);
		}

		/// <summary>
		/// Only "lessonplan" items have a detail view model. Any other kind, or a null item, gives
		/// null.
		/// </summary>
		public object GetDetailViewModel(FeedItem feedItem)
		{
			if (feedItem == null)
				return null;

			switch (feedItem.Kind)
			{
				case "lessonplan":
					return new LessonPlanViewModel(feedItem.ID);
				default:
					return null;
			}
		}

		/// <summary>
		/// The default returns an empty list, so the base class on its own shows an empty feed.
		/// </summary>
		protected async virtual Task<List<FeedItem>> ParseFeed() { return await Task.Run(() => { return new List<FeedItem>(); }); }
	}
}
