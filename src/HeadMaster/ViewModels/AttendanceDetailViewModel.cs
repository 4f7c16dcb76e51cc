/*
 * Loads attendance marking groups for one student into an observable list for binding, optionally
 * narrowed to one class. The cached LoadItemsCommand runs ExecuteLoadItemsCommand synchronously,
 * which refills Items in place and takes the page title from the results.
 */
using HeadMaster.Core.Services;
using HeadMaster.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace HeadMaster.ViewModels
{
	public class AttendanceDetailViewModel : BaseViewModel
	{
		int classID;
		int studentID;

		#region Properties

		public ObservableCollection<MarkingGroup> items;
		public ObservableCollection<MarkingGroup> Items
		{
			get { return items; }
			set { items = value; OnPropertyChanged("Items"); }
		}

		Command loadItemsCommand;
		public Command LoadItemsCommand
		{
			get
			{
				return loadItemsCommand ?? (loadItemsCommand = new Command(() => ExecuteLoadItemsCommand()));
			}
		}

		#endregion

		/// <summary>
		/// Returns at once if a load is already running. IsBusy is reset in finally, so an
		/// exception from MarkingGroup.List cannot leave it set.
		/// </summary>
		protected void ExecuteLoadItemsCommand()
		{
			if (IsBusy)
			{
				return;
			}

			try
			{
				IsBusy = true;
				var Markings = MarkingGroup.List(studentID, classID);
				// Title comes from the first marking of the first group; an empty result keeps it.
				if (Markings.Count > 0)
					this.Title = Markings[0].Markings[0].ClassName;
				Items.Clear();
				foreach (var item in Markings)
				{
					Items.Add(item);
				}
			}

			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// classID defaults to -1, and that value is passed unchanged to MarkingGroup.List.
		/// </summary>
		public AttendanceDetailViewModel(int studentID, int classID = -1)
		{
			items = new ObservableCollection<MarkingGroup>();
			this.studentID = studentID;
			this.classID = classID;
		}
	}
}
