/*
 * Keeps string key-value settings in one JSON file through the platform ISaveAndLoad service. The
 * constructor loads the whole dictionary once. Get reads from memory, and every Set rewrites the
 * full file.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Common
{
    public class BaseSettings
    {
        private Dictionary<string, string> _settings;
        private string _settingsFileName;
        private ISaveAndLoad _textFile;

        public BaseSettings(string fileName)
        {
            _settingsFileName = fileName;
            _textFile = Xamarin.Forms.DependencyService.Get<ISaveAndLoad>();
            ReadSettings ();
        }

        /// <summary>
        /// A missing key gives defaultValue, which is an empty string unless one is passed.
        /// </summary>
        public string Get(string key, string defaultValue = "")
        {
            if (!_settings.ContainsKey (key)) {
                return defaultValue;
            }

            return _settings [key];
        }

        public void Set(string key, string value)
        {
            // A blank or whitespace value removes an existing key, but a new key is still added
            // with a blank value.
            if (_settings.ContainsKey (key) && string.IsNullOrWhiteSpace (value)) {
                _settings.Remove (key);
            } else if (_settings.ContainsKey (key)) {
                _settings [key] = value;
            } else {
                _settings.Add (key, value);
            }

            WriteSettings ();
        }

        private void ReadSettings()
        {
            var jsonString = _textFile.LoadText (_settingsFileName);

            if (string.IsNullOrWhiteSpace (jsonString)) {
                // An empty or missing file starts an empty dictionary, so Get and Set work before
                // anything has been saved.
                _settings = new Dictionary<string, string> ();
                return;
            }

            _settings = JsonConvert.DeserializeObject<Dictionary<string, string>> (jsonString);
        }

        private void WriteSettings()
        {
            var jsonString = JsonConvert.SerializeObject (_settings);
            _textFile.SaveText (_settingsFileName, jsonString);
        }
    }
}
