/*
 * The shared feed page, driven by a HomeworkViewModel instance.
 */
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Common;

namespace HeadMaster.Views
{
    public class HomeworkPage : BaseFeedPage
    {
        public HomeworkPage() : base(new HomeworkViewModel())
        {
        }
    }
}
