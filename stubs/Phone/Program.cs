// Stand-in for the phone head: starts the app on the stand-in platform.
using System;
using HeadMaster;
using Xamarin.Forms;

namespace Phone
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PhonePlatform.Init(Array.IndexOf(args, "--ios") >= 0);
            PhonePlatform.Ui.Invoke(() =>
            {
                App.Init(typeof(App).Assembly);
                new Application { MainPage = App.MainPage };
            });
        }
    }
}
