// Part of the stand-in for the UI library: the window calls it makes, done on the Windows Forms controls (no user32 here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class NativeMethods
    {
        private static IEnumerable<Control> AllControls(IEnumerable<Control> level)
        {
            foreach (var control in level)
            {
                yield return control;
                foreach (var child in AllControls(control.Controls.Cast<Control>())) yield return child;
            }
        }

        private static Control Capturing => AllControls(Application.OpenForms.Cast<Control>().ToList()).FirstOrDefault(c => c.Capture);

        /// <summary>The handle of the control that has the mouse captured, or zero.</summary>
        public static IntPtr GetCapture() => Capturing?.Handle ?? IntPtr.Zero;

        public static bool ReleaseCapture()
        {
            var control = Capturing;
            if (control != null) control.Capture = false;
            return true;
        }

        public const int DCX_CACHE = 0x2;
        public const int DCX_LOCKWINDOWUPDATE = 0x400;
        public const int PATINVERT = 0x5A0049;

        public static readonly System.Runtime.InteropServices.HandleRef NullHandleRef = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);

        // The pattern drawing a line element asks for (a halftone brush inverted onto the window) has no
        // device context here: these hand back empty handles and draw nothing.
        public static IntPtr CreateBitmap(int width, int height, int planes, int bitsPerPixel, byte[] bits) => IntPtr.Zero;

        public static IntPtr CreateBrushIndirect(LOGBRUSH brush) => IntPtr.Zero;

        public static bool DeleteObject(System.Runtime.InteropServices.HandleRef handle) => true;

        public static IntPtr SelectObject(System.Runtime.InteropServices.HandleRef dc, System.Runtime.InteropServices.HandleRef handle) => IntPtr.Zero;

        public static bool PatBlt(System.Runtime.InteropServices.HandleRef dc, int x, int y, int width, int height, int rop) => false;

        public static IntPtr GetDCEx(System.Runtime.InteropServices.HandleRef window, System.Runtime.InteropServices.HandleRef clip, int flags) => IntPtr.Zero;

        public static int ReleaseDC(System.Runtime.InteropServices.HandleRef window, System.Runtime.InteropServices.HandleRef dc) => 0;

        public class LOGBRUSH
        {
            public int lbStyle;
            public int lbColor;
            public IntPtr lbHatch;
        }
    }
}
