/*
 * A static front for the platform IHUD service, which the static constructor fetches once. Dismiss
 * forwards the call only while the HUD reports that it is visible.
 */
namespace Common
{
    public static class HUD
    {
        private static IHUD nativeInstance;

        static HUD()
        {
            nativeInstance = Xamarin.Forms.DependencyService.Get<IHUD>();
        }

        public static bool IsVisible
        {
            get {
                return nativeInstance.IsVisible;
            }
        }

        public static void Show(string message = "")
        {
            nativeInstance.Show (message);
        }

        public static void Dismiss()
        {
            if (IsVisible) {
                nativeInstance.Dismiss ();
            }
        }
    }
}
