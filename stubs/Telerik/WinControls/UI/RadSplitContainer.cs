// Part of the stand-in for the UI library: lays its visible split panels side by side (Vertical)
// or one above the other (Horizontal), with a splitter between them that the mouse can drag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        private Orientation orientation = Orientation.Vertical;
        private int splitterWidth = 4;
        private int dragIndex = -1, dragStart;

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; PerformLayout(); }
        }

        public int SplitterWidth
        {
            get { return splitterWidth; }
            set { splitterWidth = value; PerformLayout(); }
        }

        private List<SplitPanel> VisiblePanels => Controls.OfType<SplitPanel>().Where(p => p.Visible).ToList();

        /// <summary>
        /// This gives a new list on each call, so adding a panel to it or removing one changes
        /// nothing in the container; here, panels go in through Controls. In the library,
        /// SplitPanels is the container's own panel collection, and SplitPanels.Add places a panel
        /// in it.
        /// </summary>
        public List<SplitPanel> SplitPanels => Controls.OfType<SplitPanel>().ToList();

        private int Along(Size size) => orientation == Orientation.Vertical ? size.Width : size.Height;

        private float Along(SizeF size) => orientation == Orientation.Vertical ? size.Width : size.Height;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = VisiblePanels;
            if (panels.Count == 0) return;
            var client = DisplayRectangle;
            int free = Along(client.Size) - splitterWidth * (panels.Count - 1);
            var sizes = new int[panels.Count];
            // An auto-sized panel takes its equal share of the room plus its scale of the whole room
            // (of three panels, one with scale 0.2 takes 1/3 + 0.2 of it).
            int auto = panels.Count(p => p.SizeInfo.SizeMode != SplitPanelSizeMode.Absolute);
            for (int i = 0; i < panels.Count; i++)
            {
                if (panels[i].SizeInfo.SizeMode == SplitPanelSizeMode.Absolute) sizes[i] = Bound(panels[i].SizeInfo, Along(panels[i].SizeInfo.AbsoluteSize));
            }
            int rest = Math.Max(0, free - sizes.Sum());
            // An auto-sized panel held at its minimum or maximum size takes that from the room, and the
            // auto-sized panels not held share the rest again by their weights until none passes its bounds.
            var held = new bool[panels.Count];
            for (bool again = true; again;)
            {
                again = false;
                float weights = 0;
                int room = rest;
                for (int i = 0; i < panels.Count; i++)
                {
                    if (panels[i].SizeInfo.SizeMode == SplitPanelSizeMode.Absolute) continue;
                    if (held[i]) room -= sizes[i];
                    else weights += Math.Max(0.05f, 1 + auto * Along(panels[i].SizeInfo.AutoSizeScale));
                }
                for (int i = 0; i < panels.Count; i++)
                {
                    var info = panels[i].SizeInfo;
                    if (info.SizeMode == SplitPanelSizeMode.Absolute || held[i]) continue;
                    int share = (int)(room * Math.Max(0.05f, 1 + auto * Along(info.AutoSizeScale)) / weights);
                    sizes[i] = Bound(info, share);
                    if (sizes[i] != share) held[i] = again = true;
                }
            }
            int offset = 0;
            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].Bounds = orientation == Orientation.Vertical
                    ? new Rectangle(client.X + offset, client.Y, sizes[i], client.Height)
                    : new Rectangle(client.X, client.Y + offset, client.Width, sizes[i]);
                offset += sizes[i] + splitterWidth;
            }
        }

        private int Bound(SplitPanelSizeInfo info, int size)
        {
            size = Math.Max(size, Along(info.MinimumSize));
            return Along(info.MaximumSize) > 0 ? Math.Min(size, Along(info.MaximumSize)) : size;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var panels = VisiblePanels;
            int at = orientation == Orientation.Vertical ? e.X : e.Y;
            if (dragIndex >= 0 && e.Button == MouseButtons.Left)
            {
                // The panels either side of the splitter trade the distance moved, as auto-sized shares.
                SplitPanel a = panels[dragIndex], b = panels[dragIndex + 1];
                int sa = Along(a.Size) + at - dragStart, sb = Along(b.Size) - at + dragStart;
                if (sa <= 0 || sb <= 0) return;
                int total = panels.Sum(p => Along(p.Size));
                SetShare(a, sa, total, panels.Count);
                SetShare(b, sb, total, panels.Count);
                dragStart = at;
                return;
            }
            Cursor = SplitterAt(panels, at) >= 0 ? (orientation == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
        }

        private void SetShare(SplitPanel panel, int size, int total, int count)
        {
            if (panel.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute)
            {
                panel.SizeInfo.AbsoluteSize = orientation == Orientation.Vertical ? new Size(size, panel.Height) : new Size(panel.Width, size);
                return;
            }
            float scale = (float)size / total - 1f / count;
            panel.SizeInfo.AutoSizeScale = orientation == Orientation.Vertical ? new SizeF(scale, 0) : new SizeF(0, scale);
        }

        private int SplitterAt(List<SplitPanel> panels, int at)
        {
            for (int i = 0; i < panels.Count - 1; i++)
            {
                int end = orientation == Orientation.Vertical ? panels[i].Right : panels[i].Bottom;
                if (at >= end && at < end + splitterWidth) return i;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = orientation == Orientation.Vertical ? e.X : e.Y;
            dragIndex = SplitterAt(VisiblePanels, dragStart);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragIndex = -1;
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
