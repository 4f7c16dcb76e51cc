using Xamarin.Forms;

namespace Common
{
    /// <summary>
    /// Adds nothing to ImageCell. It is a separate type that renderers can be registered for.
    /// </summary>
    public class ListImageCell: ImageCell
    {
        public ListImageCell()
        {
        }
    }
}
