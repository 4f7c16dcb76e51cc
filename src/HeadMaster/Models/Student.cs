namespace HeadMaster.Models
{
	public class Student : DataModel
	{
		public int StudentID { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Preferred { get; set; }

		/// <summary>
		/// The preferred name when set, else the first name, then the last name.
		/// </summary>
		public string GetDisplayName ()
		{
			var firstName = string.IsNullOrWhiteSpace (Preferred) ? FirstName : Preferred;
			return string.Format ("{0} {1}", firstName, LastName).Trim ();
		}
	}
}
