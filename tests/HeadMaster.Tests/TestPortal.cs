using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SchoolPortal;

namespace HeadMaster.Tests
{
    /// <summary>
    /// The school portal stand-in, in-process on 127.0.0.1 with a copy of its accounts and data
    /// files; HEADMASTER_API_ROOT points the app at it.
    /// </summary>
    public sealed class TestPortal : IDisposable
    {
        readonly WebApplication app;

        public string Folder { get; }

        public TestPortal(string folder = null)
        {
            Folder = folder ?? Copy();
            app = Portal.Build(new[] { "--urls", "http://127.0.0.1:0" }, Folder);
            app.StartAsync().Wait();
            Environment.SetEnvironmentVariable("HEADMASTER_API_ROOT", app.Urls.First());
        }

        static string Copy()
        {
            var folder = Path.Combine(Path.GetTempPath(), "portal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.Copy(Path.Combine(AppContext.BaseDirectory, "accounts.json"), Path.Combine(folder, "accounts.json"));
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(folder, "data", Path.GetFileName(file)));
            return folder;
        }

        /// <summary>Edits a data file, as the school's next upload does.</summary>
        public void Edit(string dataFile, Func<string, string> edit)
        {
            var path = Path.Combine(Folder, "data", dataFile);
            File.WriteAllText(path, edit(File.ReadAllText(path)));
        }

        public void Dispose() => app.StopAsync().Wait();
    }
}
