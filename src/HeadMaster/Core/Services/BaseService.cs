/*
 * Gives each derived service a DataContext resolved from Resolver at construction.
 */
using Common;
using HeadMaster.Models;

namespace HeadMaster.Core.Services
{
	public class BaseService
	{
		protected DataContext Data = Resolver.Resolve<DataContext>();

		public BaseService ()
		{
		}

	}
}
