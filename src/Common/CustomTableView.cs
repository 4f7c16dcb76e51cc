/*
 * A TableView subclass with no added members or behaviour.
 */
using Xamarin.Forms;

namespace Common
{
    public class CustomTableView: TableView
    {
        public CustomTableView()
        {
        }
    }
}
