/*
 * Shared Message instances, so senders and subscribers refer to the same object and the same
 * message key.
 */
using Xamarin.Forms;

namespace HeadMaster
{
	public static class Messages
	{
		public static Message AppWillShow = new Message("APP_WILL_SHOW");
		public static Message DataDidUpdate = new Message("DATA_DID_UPDATE");

		public static Message SignOut = new Message("SIGN_OUT");
		public static Message ClearSharedInstance = new Message("CLEAR_SHARED_INSTANCE");
		public static Message ShowFeed = new Message("SHOW_FEED");
	}
}
