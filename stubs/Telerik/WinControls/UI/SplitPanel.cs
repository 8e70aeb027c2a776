// Part of the stand-in for the UI library: one pane of a split container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A plain Panel that paints only a ControlDark outline; the library's SplitPanel is a
    /// RadControl drawn by its themed element tree.
    /// </summary>
    public class SplitPanel : Panel, ISupportInitialize
    {
        private RootRadElement root;

        public SplitPanel()
        {
            SizeInfo.Changed += (s, e) => Parent?.PerformLayout(this, "SizeInfo");
            SplitPanelElement.RadPropertyChanged += (s, e) => Invalidate();
            SplitPanelElement.Children[1].RadPropertyChanged += (s, e) => Invalidate();
        }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, SplitPanelElement));

        public SplitPanelElement SplitPanelElement { get; } = new SplitPanelElement();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SplitPanelElement.Visibility == ElementVisibility.Visible && SplitPanelElement.Children[1].Visibility == ElementVisibility.Visible)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
