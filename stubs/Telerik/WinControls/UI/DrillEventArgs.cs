// Part of the stand-in for the UI library's chart engine.
using System;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The chart is drilling to another view.</summary>
    public class DrillEventArgs : EventArgs
    {
        public DrillEventArgs(ChartView view, DataPoint selectedPoint)
        {
            this.View = view;
            this.SelectedPoint = selectedPoint;
        }

        public ChartView View { get; private set; }

        public DataPoint SelectedPoint { get; private set; }
    }
}
