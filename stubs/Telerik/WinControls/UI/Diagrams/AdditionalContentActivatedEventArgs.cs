// Part of the stand-in for the UI library's diagram: the data of the additional content being shown next to the selection.
using System;
using System.Collections.Generic;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class AdditionalContentActivatedEventArgs : EventArgs
    {
        public AdditionalContentActivatedEventArgs(IEnumerable<IDiagramItem> contextItems)
        {
            this.ContextItems = contextItems;
        }

        public IEnumerable<IDiagramItem> ContextItems { get; private set; }

        public bool Handled { get; set; }
    }
}
