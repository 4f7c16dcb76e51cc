using Common;

namespace HeadMaster.Models
{
	/// <summary>
	/// Base of the synced models; Data is the app's DataContext, resolved on each read.
	/// </summary>
	public class DataModel
	{
		public static DataContext Data
		{
			get { return Resolver.Resolve<DataContext> (); }
		}
	}
}
