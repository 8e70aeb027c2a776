// Part of the stand-in for the UI library's diagram: the data of a mouse button event on an element.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Diagrams
{
    public class MouseButtonEventArgs : EventArgs
    {
        public MouseButtonEventArgs(MouseEventArgs mouseArgs)
        {
            this.MouseArgs = mouseArgs;
        }

        public MouseEventArgs MouseArgs { get; private set; }

        public bool Handled { get; set; }

        public int ClickCount
        {
            get { return this.MouseArgs.Clicks; }
        }
    }
}
