/*
 * A ListView whose scroll requests are passed on to delegates that other code assigns. If the
 * matching delegate is null, the request does nothing.
 */
using System;
using Xamarin.Forms;

namespace Common
{
    public class CustomListView: ListView
    {
        public Action<int, int, bool> ScrollToRowDelegate { get; set; }
        public Action<int, bool> ScrollToPositionDelegate { get; set; }


        public void ScrollToRow(int itemIndex, int sectionIndex = 0, bool animated=false)
		{
            if (this.ScrollToRowDelegate != null) {
                this.ScrollToRowDelegate (itemIndex, sectionIndex, animated);
            } 
		}

        public void ScrollToPosition(int index, bool animated=false)
        {
            if (this.ScrollToPositionDelegate != null) {
                this.ScrollToPositionDelegate (index, animated);
            } 
        }
    }
}
