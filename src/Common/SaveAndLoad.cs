using System;
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(Common.SaveAndLoad))]

namespace Common
{
    /// <summary>
    /// Text files in the HeadMaster folder of the user's local application data.
    /// </summary>
    public class SaveAndLoad : ISaveAndLoad
    {
        private string GetPath(string filename)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "HeadMaster");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, filename);
        }

        public void SaveText(string filename, string text)
        {
            File.WriteAllText(GetPath(filename), text);
        }

        /// <summary>
        /// A missing file loads as empty text.
        /// </summary>
        public string LoadText(string filename)
        {
            var path = GetPath(filename);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        public string NewId()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
