/*
 * A menu entry whose caption is its kind name with underscores replaced by spaces.
 */
using System;

namespace HeadMaster.ViewModels
{
	public class MenuItem
	{		
		public MenuItemKind Kind { get; set; }

		public string Caption { get { return Kind.ToString().Replace("_", " "); } }

		public string GroupCaption { get; set; }
	}
}
