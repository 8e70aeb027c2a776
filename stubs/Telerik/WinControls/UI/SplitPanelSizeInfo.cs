// Part of the stand-in for the UI library: how much of its split container a split panel takes.
using System;
using System.Drawing;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    public class SplitPanelSizeInfo
    {
        private Size absoluteSize, minimumSize, maximumSize, splitterCorrection;
        private SizeF autoSizeScale;
        private SplitPanelSizeMode sizeMode = SplitPanelSizeMode.Auto;

        internal event EventHandler Changed;

        public Size AbsoluteSize { get { return absoluteSize; } set { absoluteSize = value; OnChanged(); } }
        public SizeF AutoSizeScale { get { return autoSizeScale; } set { autoSizeScale = value; OnChanged(); } }
        public Size MinimumSize { get { return minimumSize; } set { minimumSize = value; OnChanged(); } }
        public Size MaximumSize { get { return maximumSize; } set { maximumSize = value; OnChanged(); } }
        public Size SplitterCorrection { get { return splitterCorrection; } set { splitterCorrection = value; OnChanged(); } }
        public SplitPanelSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnChanged(); } }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
