// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>A point label is about to be drawn; its element can be changed.</summary>
    public class ChartViewLabelFormattingEventArgs : EventArgs
    {
        public ChartViewLabelFormattingEventArgs(LabelElement labelElement)
        {
            this.LabelElement = labelElement;
        }

        public LabelElement LabelElement { get; private set; }
    }
}
