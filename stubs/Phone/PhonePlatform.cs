// Stand-in for a phone platform's init: what Forms.Init and a phone head do before the app runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class PhonePlatform
    {
        public static UiThread Ui { get; private set; }

        /// <summary>Where alerts, opened addresses, the HUD and screens are printed.</summary>
        public static TextWriter Out { get; set; } = Console.Out;

        /// <summary>Every printed line, in order.</summary>
        public static List<string> Log { get; } = new List<string>();

        public static void Print(string line)
        {
            lock (Log)
                Log.Add(line);
            Out.WriteLine(line);
        }

        /// <summary>Sets up the platform once: services, system resources, alerts and HUD.</summary>
        public static void Init(bool ios = false)
        {
            if (Ui != null)
                return;

            Ui = new UiThread();
            Device.PlatformServices = new PlatformServices(Ui, ios ? Device.iOS : Device.Android);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IHUD, Hud>();

            MessagingCenter.Subscribe<Page, AlertArguments>(Ui, Page.AlertSignalName, (page, args) =>
            {
                var buttons = args.Accept == null ? args.Cancel : args.Accept + "/" + args.Cancel;
                Print(string.Format("ALERT {0}: {1} [{2}]", args.Title, args.Message, buttons));
                args.SetResult(true);
            });
        }

        static readonly PropertyInfo isPlatformEnabled =
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>
        /// Marks a page as shown by the platform, as a renderer does; alerts asked of a page wait
        /// for this.
        /// </summary>
        public static void Render(Page page)
        {
            if (page != null && !(bool)isPlatformEnabled.GetValue(page))
                isPlatformEnabled.SetValue(page, true);
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class Hud : IHUD
        {
            public bool IsVisible { get; private set; }

            public void Show(string message)
            {
                IsVisible = true;
                Print("HUD shown " + message);
            }

            public void Dismiss()
            {
                IsVisible = false;
                Print("HUD dismissed");
            }
        }
    }
}
