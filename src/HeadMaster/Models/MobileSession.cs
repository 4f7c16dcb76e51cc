namespace HeadMaster.Models
{
	/// <summary>
	/// The session returned by sign-in.
	/// </summary>
	public class MobileSession
	{
		public string Token { get; set; }
		public string SiteName { get; set; }
	}
}
