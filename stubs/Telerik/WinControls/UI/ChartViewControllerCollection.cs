// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>The controllers (pan, zoom, selection, tooltips...) of a chart.</summary>
    public class ChartViewControllerCollection : Collection<ChartViewController>
    {
        private readonly IChartViewHost owner;

        public ChartViewControllerCollection(IChartViewHost owner)
        {
            this.owner = owner;
        }

        public IChartViewHost Owner
        {
            get { return this.owner; }
        }

        protected override void InsertItem(int index, ChartViewController item)
        {
            base.InsertItem(index, item);
            ChartWrapper wrapper = this.owner as ChartWrapper;
            if (wrapper != null && wrapper.View != null)
            {
                item.ControllerAdded(wrapper.View);
            }
        }

        protected override void RemoveItem(int index)
        {
            ChartViewController item = this[index];
            base.RemoveItem(index);
            item.ControllerRemoved();
        }
    }
}
