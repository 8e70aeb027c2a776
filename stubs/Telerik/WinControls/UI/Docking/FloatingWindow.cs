// Part of the stand-in for the UI library: a form owned by the dock's form that holds undocked windows in a split container.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class FloatingWindow : Form
    {
        private int dpiScalingSuspended;

        public FloatingWindow(RadDock dockManager)
        {
            DockManager = dockManager;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Owner = dockManager.FindForm();
            Controls.Add(DockContainer);
        }

        public static Size DefaultFloatingSize => new Size(300, 200);

        public RadDock DockManager { get; }

        public RadSplitContainer DockContainer { get; } = new RadSplitContainer { Dock = DockStyle.Fill };

        public bool IsDragged { get; private set; }

        /// <summary>A dragged window is drawn see-through, so what lies under it shows.</summary>
        public void SetDragged(bool dragged)
        {
            IsDragged = dragged;
            Opacity = dragged ? 0.7 : 1;
        }

        public bool DpiScalingSuspended => dpiScalingSuspended > 0;

        public void SuspendDpiScaling() { dpiScalingSuspended++; }

        public void ResumeDpiScaling() { dpiScalingSuspended--; }

        /// <summary>The bounds with the given edges moved onto a screen edge within 8 pixels of it (keeping the size unless resizing).</summary>
        public Rectangle GetSnappedBounds(Rectangle bounds, ResizeDirection edges, bool resize)
        {
            Rectangle area = Screen.FromRectangle(bounds).WorkingArea;
            int dx = 0, dy = 0;
            if ((edges & ResizeDirection.Left) != 0 && Math.Abs(bounds.Left - area.Left) <= 8) dx = area.Left - bounds.Left;
            else if ((edges & ResizeDirection.Right) != 0 && Math.Abs(bounds.Right - area.Right) <= 8) dx = area.Right - bounds.Right;
            if ((edges & ResizeDirection.Top) != 0 && Math.Abs(bounds.Top - area.Top) <= 8) dy = area.Top - bounds.Top;
            else if ((edges & ResizeDirection.Bottom) != 0 && Math.Abs(bounds.Bottom - area.Bottom) <= 8) dy = area.Bottom - bounds.Bottom;
            if (!resize) bounds.Offset(dx, dy);
            else bounds = Rectangle.FromLTRB(bounds.Left + Math.Min(dx, 0), bounds.Top + Math.Min(dy, 0), bounds.Right + Math.Max(dx, 0), bounds.Bottom + Math.Max(dy, 0));
            return bounds;
        }
    }
}
