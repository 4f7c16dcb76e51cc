/*
 * Holds app-wide values: the version label, per-platform app IDs, and the API and billing
 * addresses chosen by the Server setting. It also holds shared section-header styling. The address
 * methods resolve SettingsService on each call, so a changed Server setting takes effect on the
 * next call.
 */
using Common;
using HeadMaster.ViewModels;

namespace HeadMaster
{
    public static class Config
    {
        public static string Version
        {
            get { return "Version 1.2.1.1"; }
        }

        const string apiRootUri_Production = "https://secure.schoolportal.example/api/api";
        const string apiRootUri_Testing = "https://test.schoolportal.example/api/api";
        const string headMasterBillingUri_Production = "https://secure.schoolportal.example/web/login.aspx?token={0}";
        const string headMasterBillingUri_Testing = "https://test.schoolportal.example/web/login.aspx?token={0}";

        /// <summary>
        /// iOS and Android each get their own ID, and any other platform throws.
        /// </summary>
        public static string GetAppID()
        {
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                return "YOUR_IOS_APP_ID";
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
                return "YOUR_ANDROID_APP_ID";
            
            throw new System.Exception("Need to add AppID for this device type");
        }

        public static string GetApiRootUri()
        {
            // HEADMASTER_API_ROOT, when set, points the app at another API, e.g. one on this machine.
            var apiRoot = System.Environment.GetEnvironmentVariable("HEADMASTER_API_ROOT");
            // A blank or whitespace-only value is ignored, and the Server setting decides instead.
            if (!string.IsNullOrWhiteSpace(apiRoot))
                return apiRoot;

            var settings = Common.Resolver.Resolve<SettingsService>();

            // The match ignores case, so "Production" and "PRODUCTION" both pick production. Any
            // other value, including an empty one, picks the testing root.
            if (settings.Server.ToLower().Equals("production"))
                return apiRootUri_Production;

            return apiRootUri_Testing;
        }

        /// <summary>
        /// The nonce fills the {0} slot in the chosen address. The environment override used for
        /// the API root does not apply here.
        /// </summary>
        public static string GetHeadMasterBillingUri(string nonce)
        {
            var settings = Common.Resolver.Resolve<SettingsService>();

            if (settings.Server.ToLower().Equals("production"))
                return headMasterBillingUri_Production.FormatWith(nonce);

            return headMasterBillingUri_Testing.FormatWith(nonce);
        }
    }

    public static class Styles
    {
        /// <summary>
        /// These are static fields shared by every section header that reads them.
        /// </summary>
        public static Xamarin.Forms.Font SectionHeaderFont = Xamarin.Forms.Font.SystemFontOfSize(Xamarin.Forms.NamedSize.Small, Xamarin.Forms.FontAttributes.Bold);
        public static Xamarin.Forms.Color SectionHeaderTextColor = Xamarin.Forms.Color.FromHex("#232323");
        public static int SectionHeaderHeight = 22;
        public static Xamarin.Forms.Color SectionHeaderBackgroundColor =Xamarin.Forms.Color.FromHex("#F7F7F7");
    }
}
