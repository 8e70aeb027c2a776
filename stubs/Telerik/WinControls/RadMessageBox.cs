// Part of the stand-in for the UI library: the themed message box; shows the Windows Forms message box.
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class RadMessageBox
    {
        public static string ThemeName { get; private set; }

        public static void SetThemeName(string themeName)
        {
            ThemeName = themeName;
        }

        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(parent, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // This stub shows the standard Windows Forms message box, so the theme stored by
            // SetThemeName is never applied, unlike the library's RadMessageBox, which shows its
            // own themed dialog.
            return MessageBox.Show(parent, text, caption, buttons, ToIcon(icon), defaultButton);
        }

        private static MessageBoxIcon ToIcon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info:
                    return MessageBoxIcon.Information;
                case RadMessageIcon.Question:
                    return MessageBoxIcon.Question;
                case RadMessageIcon.Exclamation:
                    return MessageBoxIcon.Exclamation;
                case RadMessageIcon.Error:
                    return MessageBoxIcon.Error;
                default:
                    return MessageBoxIcon.None;
            }
        }
    }
}
