/*
 * Shows alerts on Application.Current.MainPage. The Show overloads call ShowAsync and discard its
 * Task, so they return before the alert is closed. Callers that must wait should await ShowAsync.
 * The one-argument forms use the title "Information" and an OK button.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Common
{
    public static class MessageBox
    {
        public static void Show(string message)
        {
            ShowAsync ("Information", message, "OK", null);
        }

        public static Task ShowAsync (string message)
        {
            // The null cancel counts as blank in the overload below, so this gives a one-button
            // alert.
            return ShowAsync ("Information", message, "OK", null);
        }

        public static void Show(string title, string message, string accept, string cancel = "")
        {
            ShowAsync (title, message, accept, cancel);
        }

        public static Task ShowAsync (string title, string message, string accept, string cancel = "")
        {
            // The page on screen shows the alert; a blank cancel gives a one-button alert.
            var page = Application.Current.MainPage;
            if (string.IsNullOrEmpty (cancel))
                return page.DisplayAlert (title, message, accept);
            return page.DisplayAlert (title, message, accept, cancel);
        }
    }
}
