/*
 * The application's static entry point. The static constructor registers the services, the
 * DataContext and the Settings with Resolver as singletons the first time App is used. MainPage
 * and IsSignedIn read from RootPage.SharedInstance. Init records the assembly that LoadResource
 * reads embedded resources from.
 */
using System.Reflection;
using System.Threading;
using System.IO;
using Common;
using Xamarin.Forms;
using HeadMaster.Pages;
using HeadMaster.Core.Services;
using HeadMaster.DataAccess;

namespace HeadMaster
{
    public class App
    {
        private static Assembly _reflectionAssembly;

        static App()
        {
            // Each type can be registered only once, so this constructor must be the only place
            // these types are registered.
            Resolver.Register<DetailService> (() => new HeadMaster.Core.Services.DetailService(), InstanceType.Singleton);
            Resolver.Register<SettingsService> (() => new SettingsService(), InstanceType.Singleton);
            Resolver.Register<StudentService> (() => new HeadMaster.Core.Services.StudentService(), InstanceType.Singleton);
            Resolver.Register<FeedService> (() => new HeadMaster.Core.Services.FeedService(), InstanceType.Singleton);

            Resolver.Register<DataContext>(() => new DataContext(), InstanceType.Singleton);
            Resolver.Register<Settings> (() => new Settings(), InstanceType.Singleton);
        }

        public static Page MainPage
        {
            get {
                return GetMainPage ();
            }	
        }

        public static Page GetMainPage()
        {
            return RootPage.SharedInstance;
        }

        public static bool IsSignedIn
        {
            get {
                return RootPage.SharedInstance.IsSignedIn;
            }
        }

        public static void Init (Assembly assembly)
        {
            // Only perform the swap once, first come = first serve.
            Interlocked.CompareExchange (ref _reflectionAssembly, assembly, null);
        }

        public static Stream LoadResource (string name)
        {
            // GetManifestResourceStream returns null when no resource has this name, so callers
            // must check the result.
            return _reflectionAssembly.GetManifestResourceStream (name);
        }
	}
}
