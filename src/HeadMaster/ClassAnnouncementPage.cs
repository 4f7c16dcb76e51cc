/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace HeadMaster
{
    public class ClassAnnouncementPage
    {
        public ClassAnnouncementPage()
        {
        }
    }
}
