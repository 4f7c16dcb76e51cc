/*
 * Copies the stored Event with the given ID onto this Event-derived view model.
 */
using System.Linq;
using HeadMaster.Models;
using Common;

namespace HeadMaster.ViewModels
{
	public class EventViewModel : Event
	{
		public EventViewModel (int eventID)
		{
			var evt = HeadMaster.Models.DataModel.Data.Events.FirstOrDefault(i => i.EventID == eventID);
			this.Copy(evt);
		}
	}
}
