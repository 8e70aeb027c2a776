// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>An axis label is about to be drawn; its element can be changed.</summary>
    public class ChartAxisLabelFormattingEventArgs : EventArgs
    {
        public ChartAxisLabelFormattingEventArgs(AxisLabelElement labelElement)
        {
            this.LabelElement = labelElement;
        }

        public AxisLabelElement LabelElement { get; private set; }
    }
}
