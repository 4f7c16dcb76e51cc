/*
 * Loads one assignment by ID and passes it to Copy on this instance to form its view model.
 */
using Common;
using HeadMaster.Models;
using HeadMaster.ViewModels;
using Xamarin.Forms;

namespace HeadMaster.ViewModels
{
    public class AssignmentViewModel : Assignment
    {
        public AssignmentViewModel(int modelID)
        {
            var model = Assignment.Get(modelID);
            this.Copy(model);
        }
    }
}
