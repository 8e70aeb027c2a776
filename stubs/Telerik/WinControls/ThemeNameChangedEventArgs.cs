// Part of the stand-in for the UI library: the old and new theme name of a control.
using System;

namespace Telerik.WinControls
{
    public class ThemeNameChangedEventArgs : EventArgs
    {
        public ThemeNameChangedEventArgs(string oldThemeName, string newThemeName)
        {
            this.OldThemeName = oldThemeName;
            this.NewThemeName = newThemeName;
        }

        public string OldThemeName { get; private set; }

        public string NewThemeName { get; private set; }

        // The library's own spelling, which its dialogs read.
        public string newThemeName
        {
            get { return this.NewThemeName; }
        }
    }
}
