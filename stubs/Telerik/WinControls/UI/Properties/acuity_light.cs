// Part of the stand-in for the UI library's diagram: the icons of the container shape's collapse button; blank placeholders, as the icons are not in the files.
using System.Drawing;

namespace Telerik.WinControls.UI.Properties
{
    public static class acuity_light
    {
        public static Bitmap chevron_up
        {
            get { return new Bitmap(12, 12); }
        }

        public static Bitmap chevron_down
        {
            get { return new Bitmap(12, 12); }
        }
    }
}
