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
    }
}
