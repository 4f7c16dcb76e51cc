/*
 * Plain data holder for one list row, with text fields, a group name and a decimal sort key. Its
 * title and text colours start at a default blue and gray.
 */
using Xamarin.Forms;

namespace HeadMaster
{
	public class ListItemViewModel
	{
		#region Public fields, methods, properties, and indexers
		public string Key { get; set; }

		public string Kind { get; set; }

		public string Icon { get; set; }
        
		public string Title { get; set; }

        public string Text { get; set; }

        public string Detail { get; set; }

        public string Group { get; set; }

		public decimal Sort { get; set; }

        public Color TitleColor { get; set; }

        public Color TextColor { get; set; }
        #endregion

        /// <summary>
        /// The static colour strings are initialized before the first instance exists, so both
        /// colours are set here and callers can overwrite them afterwards.
        /// </summary>
        public ListItemViewModel() : base()
        {
            TitleColor = Color.FromHex(DefaultTitleColor);
            TextColor = Color.FromHex(DefaultTextColor);
        }

        private static string DefaultTitleColor = "#34aadc";
        private static string DefaultTextColor = "#8e8e93";
	}
}
