/*
 * Tracks which student is selected and stores the choice as a string setting through
 * SettingsService. Reads fall back to the first student by display name when nothing valid is
 * stored, and writes ignore IDs that are not among the loaded students.
 */
using Common;
using System.Collections.Generic;
using HeadMaster.Models;
using System.Linq;

namespace HeadMaster.Core.Services
{
	public class StudentService : BaseService
	{
		int PreviousSelectedStudentID {
			get {
				// A stored 0, or the default "0" when the setting is absent, means no selection.
				return int.Parse (_settingsService.Get ("previousselectedstudentid", "0"));
			}
			set {
				_settingsService.Set ("previousselectedstudentid", value.ToString());
			}
		}

		SettingsService _settingsService = Resolver.Resolve<SettingsService> ();

		public StudentService ()
		{
		}

		public Student SelectedStudent {
			get { return GetSelectedStudent (); }
			set { SetSelectedStudent (value); }
		}

		public int SelectedStudentID {
			get { return SelectedStudent.StudentID; }
			set { SetSelectedStudentID (value); }
		}

		Student GetSelectedStudent ()
		{
			// A stored ID whose student is gone falls back to the first student by display name,
			// or to null when there are no students.
			var student = PreviousSelectedStudentID != 0 ? Get (PreviousSelectedStudentID) : null;

			if (student != null)
				return student;

			return List ().FirstOrDefault ();
		}

		void SetSelectedStudent (Student value)
		{
			if (Get (value.StudentID) != null)
				PreviousSelectedStudentID = value.StudentID;
		}

		void SetSelectedStudentID (int studentID)
		{
			if (Get (studentID) != null)
				PreviousSelectedStudentID = studentID;
		}

		public Student Get (int studentID)
		{
			return List ().Where (i => i.StudentID == studentID).FirstOrDefault ();
		}

		public IEnumerable<Student> List ()
		{
			return Data.Students.OrderBy (i => i.GetDisplayName ()).ToList ();
		}
	}

}
