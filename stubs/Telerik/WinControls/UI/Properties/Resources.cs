// Part of the stand-in for the UI library's diagram: the icons of the diagram's settings pane and ribbon bar; blank placeholders, as the icons are not in the files.
using System.Globalization;
using System.Drawing;
using System.Resources;

namespace Telerik.WinControls.UI.Properties
{
    public static class Resources
    {
        public static Bitmap back
        {
            get { return Blank(); }
        }

        public static Bitmap backward
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_1
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_2
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_3
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_4
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_5
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_6
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_7
        {
            get { return Blank(); }
        }

        public static Bitmap border_style_8
        {
            get { return Blank(); }
        }

        public static Bitmap bottom
        {
            get { return Blank(); }
        }

        public static Bitmap center
        {
            get { return Blank(); }
        }

        public static Bitmap close
        {
            get { return Blank(); }
        }

        public static Bitmap copy
        {
            get { return Blank(); }
        }

        public static Bitmap cut1
        {
            get { return Blank(); }
        }

        public static Bitmap cutDark16
        {
            get { return Blank(); }
        }

        public static Bitmap delete
        {
            get { return Blank(); }
        }

        public static Bitmap forward
        {
            get { return Blank(); }
        }

        public static Bitmap front
        {
            get { return Blank(); }
        }

        public static Bitmap left
        {
            get { return Blank(); }
        }

        public static Bitmap middle
        {
            get { return Blank(); }
        }

        public static Bitmap paste
        {
            get { return Blank(); }
        }

        public static Bitmap right
        {
            get { return Blank(); }
        }

        public static Bitmap settings
        {
            get { return Blank(); }
        }

        public static Bitmap top
        {
            get { return Blank(); }
        }

        // The diagram ribbon bar's icons.
        public static Bitmap _new => Blank();
        public static Bitmap bring_backward => Blank();
        public static Bitmap bring_Forward => Blank();
        public static Bitmap bring_top => Blank();
        public static Bitmap Connection => Blank();
        public static Bitmap Connection_dark => Blank();
        public static Bitmap copyDark16 => Blank();
        public static Bitmap copyRibbon => Blank();
        public static Bitmap cursor => Blank();
        public static Bitmap cutRibbon => Blank();
        public static Bitmap delete_disable => Blank();
        public static Bitmap export => Blank();
        public static Bitmap export_dark => Blank();
        public static Bitmap layout => Blank();
        public static Bitmap new_dark => Blank();
        public static Bitmap open => Blank();
        public static Bitmap open_dark => Blank();
        public static Bitmap pasteRibbon => Blank();
        public static Bitmap pasteRibbon_dark => Blank();
        public static Bitmap Pointer => Blank();
        public static Bitmap print => Blank();
        public static Bitmap print_Dark => Blank();
        public static Bitmap Redo => Blank();
        public static Bitmap Rotate_Enabled => Blank();
        public static Bitmap save => Blank();
        public static Bitmap save_dark => Blank();
        public static Bitmap send_back => Blank();
        public static Bitmap showGrid => Blank();
        public static Bitmap showGrid_Dark => Blank();
        public static Bitmap Snap_to_grid_big => Blank();
        public static Bitmap Snap_to_grid_big_dark => Blank();
        public static Bitmap Snap_to_items_big => Blank();
        public static Bitmap Snap_to_items_big_dark => Blank();
        public static Bitmap Text => Blank();
        public static Bitmap Transform_Enabled => Blank();
        public static Bitmap Undo => Blank();

        /// <summary>Gives a blank icon for every name (the border style list asks for "Line1" to "Line8").</summary>
        public static ResourceManager ResourceManager { get; } = new BlankResourceManager();

        /// <summary>
        /// Nothing here reads Culture, so every icon stays blank whatever culture is set; the
        /// library's resource class passes this culture to each lookup.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        private sealed class BlankResourceManager : ResourceManager
        {
            /// <summary>
            /// Both overloads ignore the name and the culture and return a new blank bitmap,
            /// whereas a plain ResourceManager returns null for a name it does not hold.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                return Blank();
            }

            public override object GetObject(string name)
            {
                return Blank();
            }
        }
    }
}
