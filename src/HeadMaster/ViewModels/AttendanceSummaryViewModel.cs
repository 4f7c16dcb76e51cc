/*
 * Shows the attendance summary for the student chosen through the inherited student filter. A load
 * first lets the base class update the title, then replaces Items with Attendance.List for the
 * selected student. A failure is logged and reported as a connection error.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using Xamarin.Forms;
using Common;
using HeadMaster.Models;
using Newtonsoft.Json;
using HeadMaster.Core.Services;

namespace HeadMaster.ViewModels
{
	public class AttendanceSummaryViewModel : StudentFilterViewModel
	{
		public ObservableCollection<Attendance> items;

		private ILogger log = DependencyService.Get<ILogger>();
		private StudentService settings = Resolver.Resolve<StudentService>();

		Command loadItemsCommand;
		public AttendanceSummaryViewModel()
		{
			items = new ObservableCollection<Attendance>();
		}

		#region Properties

		public ObservableCollection<Attendance> Items
		{
			get { return items; }
			set { items = value; OnPropertyChanged("Items"); }
		}

		public Command LoadItemsCommand
		{
			get
			{
				return loadItemsCommand ?? (loadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand()));
			}
		}

		#endregion

		/// <summary>
		/// The busy check runs after the base call, so the title updates even while a load is in
		/// progress. IsBusy is reset after the catch, so a caught failure still clears it.
		/// </summary>
		public override async Task ExecuteLoadItemsCommand()
		{
			await base.ExecuteLoadItemsCommand();
			if (IsBusy)
				return;

			IsBusy = true;
			try
			{
				Items.Clear();
				foreach (var item in HeadMaster.Models.Attendance.List(settings.SelectedStudentID))
					Items.Add(item);
			}
			catch (Exception ex)
			{
				log.Error(ex.ToString());
				MessageBox.Show("Error", "Unable to connect to the server.", "OK", "");
			}

			IsBusy = false;
		}
	}
}
