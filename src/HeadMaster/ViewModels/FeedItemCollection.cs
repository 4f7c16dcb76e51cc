/*
 * A titled group of feed items. Index is its position among the groups, set during feed grouping.
 */
using System;
using System.Collections.ObjectModel;
using HeadMaster.Models;


namespace HeadMaster.ViewModels
{
	public class FeedItemCollection : ObservableCollection<FeedItem>
	{
		public string GroupText { get; private set; }

		public int Index { get; set; }

		public FeedItemCollection(string groupText)
		{
			GroupText = groupText;
		}
	}
}
