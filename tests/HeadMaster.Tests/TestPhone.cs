using System;
using System.Linq;
using Phone;
using Xamarin.Forms;

namespace HeadMaster.Tests
{
    /// <summary>
    /// The app started on the stand-in phone, as its start command starts it, with a new main
    /// page; commands return the screen as text.
    /// </summary>
    public class TestPhone
    {
        readonly Screen screen = new Screen { Quiet = TimeSpan.FromMilliseconds(400) };
        int logStart;

        public string Text { get; private set; }

        public static TestPhone Start()
        {
            TestApp.Start();
            var phone = new TestPhone { logStart = PhonePlatform.Log.Count };
            PhonePlatform.Ui.Invoke(() => Messages.ClearSharedInstance.Send());
            phone.Text = phone.screen.Start();
            return phone;
        }

        public string Run(params string[] commands)
        {
            foreach (var command in commands)
                Text = screen.Run(command);
            return Text;
        }

        /// <summary>Alerts and opened addresses printed since the start.</summary>
        public string[] Events(string prefix) =>
            PhonePlatform.Log.Skip(logStart).Where(i => i.StartsWith(prefix)).ToArray();

        public static Page Current => PhonePlatform.Ui.Invoke(() => Screen.Current);
    }
}
