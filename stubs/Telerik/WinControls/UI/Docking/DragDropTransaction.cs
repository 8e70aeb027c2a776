// Part of the stand-in for the UI library: a drop to carry out: which windows (one window, or all in a container) go where.
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropTransaction
    {
        public DragDropTransaction(DockState state, DockWindow window, Control container, SplitPanel target, DockPosition position)
        {
            State = state;
            Window = window;
            Container = container;
            Target = target;
            Position = position;
        }

        public DockState State { get; }

        public DockWindow Window { get; }

        public Control Container { get; }

        /// <summary>The panel to dock at; null for the dock's own edge.</summary>
        public SplitPanel Target { get; }

        public DockPosition Position { get; }
    }
}
