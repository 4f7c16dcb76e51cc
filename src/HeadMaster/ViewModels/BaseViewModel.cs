using System.ComponentModel;
using System.Threading.Tasks;
using Common;

namespace HeadMaster.ViewModels
{
	/// <summary>
	/// Base of the view models: the page's Title and Icon and the busy flag, each notifying its
	/// bindings.
	/// </summary>
	public class BaseViewModel : INotifyPropertyChanged
	{
		string title;
		string icon;
		bool isBusy;

		public event PropertyChangedEventHandler PropertyChanged;

		public BaseViewModel()
		{
			CanLoadMore = true;
		}

		#region Properties

		public string Title
		{
			get { return title; }
			set { title = value; OnPropertyChanged("Title"); }
		}

		public string Icon
		{
			get { return icon; }
			set { icon = value; OnPropertyChanged("Icon"); }
		}

		public bool IsBusy
		{
			get { return isBusy; }
			set { isBusy = value; OnPropertyChanged("IsBusy"); }
		}

		public bool CanLoadMore { get; set; }

		#endregion

		public virtual void OnPropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Downloads new data; 304 keeps what is stored.
		/// </summary>
		public async Task Refresh()
		{
			await Resolver.Resolve<DataContext>().RefreshData();
		}
	}
}
