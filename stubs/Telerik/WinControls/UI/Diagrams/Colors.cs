// Part of the stand-in for the UI library's diagram: named colours of the diagram's drawing model.
namespace Telerik.WinControls.UI.Diagrams
{
    public static class Colors
    {
        public static System.Drawing.Color Transparent
        {
            get { return System.Drawing.Color.FromArgb(0, 255, 255, 255); }
        }

        public static System.Drawing.Color Gray
        {
            get { return System.Drawing.Color.FromArgb(255, 128, 128, 128); }
        }

        public static System.Drawing.Color Black
        {
            get { return System.Drawing.Color.FromArgb(255, 0, 0, 0); }
        }

        public static System.Drawing.Color White
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255, 255); }
        }
    }
}
