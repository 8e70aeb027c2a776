// Part of the stand-in for the UI library: one pane of a split container.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class SplitPanel : Panel, ISupportInitialize
    {
        public SplitPanel()
        {
            SizeInfo.Changed += (s, e) => Parent?.PerformLayout(this, "SizeInfo");
        }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
