/*
 * A titled group of list rows. BaseListViewModel fills one for each distinct Group when grouping
 * is enabled.
 */
using System;
using System.Collections.ObjectModel;
using HeadMaster.Models;

namespace HeadMaster.ViewModels
{
	public class ListItemCollection : ObservableCollection<ListItemViewModel>
	{
		public string GroupText { get; private set; }

		public int Index { get; set; }

		public ListItemCollection(string groupText)
		{
			GroupText = groupText;
		}
	}
}
