/*
 * Typed properties for username, password, site number, a remember-me flag and the server choice.
 * Each is stored as a string under a fixed key in the store named headmaster_settings.txt.
 */
using System;
using Common;

namespace HeadMaster
{
	public class SettingsService: BaseSettings
	{
		public SettingsService() : base("headmaster_settings.txt")
		{
		}

		public string Username
		{
			get { return Get("username", ""); }
			set { Set("username", value); }
		}

		public string Password
		{
			get { return Get("password", ""); }
			set { Set("password", value); }
		}

        public string SiteNumber
        {
            get { return Get("sitenumber", ""); }
            set { Set("sitenumber", value); }
        }

        public bool RememberMe
        {
            // The flag is stored as text and parsed back, with TrueString as its fallback.
            get { return Boolean.Parse(Get("rememberme", Boolean.TrueString)); }
            set { Set("rememberme", value.ToString()); }
        }

		public string Server
		{
			// Config compares this value case-insensitively against "production" to pick
			// addresses.
			get { return Get("server", "Production"); }
			set { Set("server", value); }
		}
	}
}
