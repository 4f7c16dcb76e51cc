/*
 * A menu group that holds the menu items copied from the given sequence, together with a caption.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace HeadMaster.ViewModels
{
	public class MenuSection : ObservableCollection<MenuItem>
	{
		public string GroupCaption { get; set; }

		public MenuSection(string groupCaption, IEnumerable<MenuItem> collection) : base(collection) 
		{
			GroupCaption = groupCaption;
		}
	}
}
