// Part of the stand-in for the UI library's diagram: the data of an item made from a data source item.
using System;

namespace Telerik.WinControls.UI.Design
{
    public class DiagramItemDataBindingEventArgs : EventArgs
    {
        public DiagramItemDataBindingEventArgs(object item, object dataItem)
        {
            this.Item = item;
            this.DataItem = dataItem;
        }

        public object Item { get; private set; }

        public object DataItem { get; private set; }
    }
}
