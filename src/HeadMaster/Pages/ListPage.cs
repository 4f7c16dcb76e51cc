using Xamarin.Forms;

namespace HeadMaster.Pages
{
	/// <summary>
	/// A titled page holding one list of text rows; subclasses bind Cell and react in
	/// ItemSelected.
	/// </summary>
	public class ListPage : ContentPage
	{
		public ListView ListView { get; private set; }

		public DataTemplate Cell { get; private set; }

		public ListPage (string title)
		{
			Title = title;
			Cell = new DataTemplate (typeof(TextCell));
			ListView = new ListView { ItemTemplate = Cell };
			ListView.ItemSelected += (sender, e) => ItemSelected (sender, e);
			Content = ListView;
		}

		public virtual void ItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
		}
	}
}
