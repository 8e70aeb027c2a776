// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The selected data points of an area.</summary>
    public class ChartViewSelectedDataPointCollection : Collection<DataPoint>
    {
        private readonly ChartArea owner;

        public ChartViewSelectedDataPointCollection(ChartArea owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            item.IsSelected = true;
        }

        protected override void RemoveItem(int index)
        {
            this[index].IsSelected = false;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (DataPoint point in this)
            {
                point.IsSelected = false;
            }
            base.ClearItems();
        }
    }
}
