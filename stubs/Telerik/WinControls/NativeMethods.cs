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
    }
}
