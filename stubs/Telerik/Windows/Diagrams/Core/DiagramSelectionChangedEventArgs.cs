// Part of the stand-in for the UI library's diagram: the data of a selection change, which a handler may stop before it happens.
using System;
using System.Collections;

namespace Telerik.Windows.Diagrams.Core
{
    public class DiagramSelectionChangedEventArgs : EventArgs
    {
        public DiagramSelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            this.RemovedItems = removedItems;
            this.AddedItems = addedItems;
        }

        public IList RemovedItems { get; private set; }

        public IList AddedItems { get; private set; }

        public bool Handled { get; set; }
    }
}
