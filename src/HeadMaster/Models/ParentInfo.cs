/*
 * Exposes the first parent record in the shared Data store, giving null when the ParentInfo
 * collection is null or empty.
 */
using Common;
using System.Linq;
using HeadMaster.Core.Services;

namespace HeadMaster.Models
{
	public class ParentInfo : DataModel
	{
		public int ParentID { get; set; }
		public string FullName { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string Preferred { get; set; }
		public int Hash { get; set; }

		public static ParentInfo Get()
		{
			if (Data.ParentInfo != null)
				return Data.ParentInfo.FirstOrDefault ();

			return null;
		}
	}
}
