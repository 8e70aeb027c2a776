// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>A legend item's element is about to be made; another can be given.</summary>
    public class LegendItemElementCreatingEventArgs : EventArgs
    {
        public LegendItemElementCreatingEventArgs(LegendItem item)
        {
            this.LegendItem = item;
        }

        public LegendItem LegendItem { get; private set; }

        public LegendItemElement ItemElement { get; set; }
    }
}
