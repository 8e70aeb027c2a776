// Part of the stand-in for the UI library's PDF viewer: an item of a list about to be drawn.
using System;

namespace Telerik.WinControls.UI
{
    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem visualItem)
        {
            this.VisualItem = visualItem;
        }

        public RadListVisualItem VisualItem { get; private set; }
    }
}
