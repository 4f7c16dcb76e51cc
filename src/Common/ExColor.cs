using Xamarin.Forms;

namespace Common
{
    /// <summary>
    /// A named app color, turned into a Xamarin.Forms color where a view needs one.
    /// </summary>
    public class ExColor
    {
        public static readonly ExColor DarkBlue = new ExColor("#00008B");

        private string hex;

        public ExColor(string hex)
        {
            this.hex = hex;
        }

        public Color ToFormsColor()
        {
            return Color.FromHex(hex);
        }
    }
}
