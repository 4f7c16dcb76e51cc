using Xamarin.Forms;

namespace Common
{
    /// <summary>
    /// Adds nothing to TextCell. It is a separate type that renderers can be registered for.
    /// </summary>
    public class ListTextCell: TextCell
    {
        public ListTextCell()
        {
        }
    }
}
