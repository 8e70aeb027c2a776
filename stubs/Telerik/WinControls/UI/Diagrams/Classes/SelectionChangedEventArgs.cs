// Part of the stand-in for the UI library's diagram: the data of a change of the selected items.
using System;
using System.Collections;

namespace Telerik.WinControls.UI.Diagrams.Classes
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            this.RemovedItems = removedItems;
            this.AddedItems = addedItems;
        }

        public IList RemovedItems { get; private set; }

        public IList AddedItems { get; private set; }
    }
}
