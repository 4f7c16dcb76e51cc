/*
 * The shared feed page, driven by a FeedViewModel instance.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;

namespace HeadMaster.Views
{
    public class FeedPage : BaseFeedPage
    {
        public FeedPage() : base(new FeedViewModel())
        {
        }
    }
}
