/*
 * Builds the menu from a fixed table of item kinds, each tagged with a group caption, and exposes
 * the items grouped into MenuSections. A shared instance is created on first access. Setting
 * ShowBilling inserts or removes the Billing item at its original position and rebuilds the
 * sections. The OnPropertyChanged override is what triggers that rebuild.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;

namespace HeadMaster.ViewModels
{

	public class MenuViewModel : BaseViewModel
	{
		static Dictionary<MenuItemKind, string> defaultOptions;

		static MenuViewModel()
		{
			defaultOptions = new Dictionary<MenuItemKind, string>()
			{
				{ MenuItemKind.Feed, "Student" },
				{ MenuItemKind.Events, "Student" },
				{ MenuItemKind.Homework, "Student" },
				{ MenuItemKind.Academics, "Student" },
				{ MenuItemKind.Attendance, "Student" },
				{ MenuItemKind.Billing, "Account" },
				{ MenuItemKind.Account, "Account" }
			};
		}

		static MenuViewModel sharedInstance;
		public static MenuViewModel SharedInstance
		{
			get
			{
				sharedInstance = sharedInstance ?? new MenuViewModel();
				return sharedInstance;
			}
		}

		int billingOptionIndex;
		bool showBilling;
		ObservableCollection<MenuItem> menuItems;
		ObservableCollection<MenuSection> menuSections;

		public MenuViewModel() : base()
		{
			showBilling = true;
			menuItems = new ObservableCollection<MenuItem>();
			menuSections = new ObservableCollection<MenuSection>();
			foreach (var p in defaultOptions)
			{
				menuItems.Add(new MenuItem() { Kind = p.Key, GroupCaption = p.Value });
			}

			// Remembers where Billing sits so ShowBillingChanged can put it back in the same slot.
			// The caption matches "Billing" because that kind name contains no underscores.
			billingOptionIndex = menuItems.IndexOf(GetMenuItem("Billing"));

			LoadMenuSections();
		}

		#region Properties

		public bool ShowBilling
		{
			get { return showBilling; }
			set { showBilling = value; OnPropertyChanged("ShowBilling"); }
		}

		public ObservableCollection<MenuSection> MenuSections
		{
			get { return menuSections; }
			set { menuSections = value; OnPropertyChanged("MenuSections"); }
		}

		#endregion

		#region OVERRIDES

		public MenuItem GetMenuItem(string name)
		{
			return menuItems.FirstOrDefault(i => i.Caption == name);
		}

		/// <summary>
		/// Every property change passes through here, and only a change to "ShowBilling" goes on to
		/// adjust the menu items.
		/// </summary>
		public override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName.Equals("ShowBilling"))
			{
				ShowBillingChanged();
			}
		}

		#endregion

		#region PRIVATE

		void ShowBillingChanged()
		{
			bool billingItemExists = GetMenuItem("Billing") != null;
			// Acts only on a real change, showing Billing when it is absent or hiding it when it
			// is present, so setting the same value again does nothing.
			if (showBilling && !billingItemExists) //WE WIL SHOW THE BILLING MENU ITEM
			{
				var billingItem = new MenuItem() { Kind = MenuItemKind.Billing, GroupCaption = "Account" };
				menuItems.Insert(billingOptionIndex, billingItem);
				LoadMenuSections();
			}
			else if (!showBilling && billingItemExists)
			{
				menuItems.RemoveAt(billingOptionIndex);
				LoadMenuSections();
			}
		}

		void LoadMenuSections()
		{
			// Sections follow the order in which each GroupCaption first appears in menuItems, and
			// every section gets an empty caption.
			IEnumerable<MenuSection> sections = menuItems.GroupBy(i => i.GroupCaption).Select(g => new MenuSection("", g));
			MenuSections.Clear();
			foreach (var item in sections)
				MenuSections.Add(item);
		}
		#endregion
	}
}
