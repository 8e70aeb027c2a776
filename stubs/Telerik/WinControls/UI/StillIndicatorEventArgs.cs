// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>A still indicator moves or moved.</summary>
    public class StillIndicatorEventArgs : EventArgs
    {
        public StillIndicatorEventArgs(ChartStillIndicator indicator)
        {
            this.Indicator = indicator;
        }

        public ChartStillIndicator Indicator { get; private set; }
    }
}
