// Part of the stand-in for the UI library: a panel that docks tool windows at its edges around a document area, floats
// windows in forms of their own and carries out the drops of its drag-and-drop service.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class RadDock : Panel
    {
        private readonly List<StateService> services = new List<StateService>();
        private readonly List<FloatingWindow> floatingWindows = new List<FloatingWindow>();
        private readonly List<DragDropTransaction> transactions = new List<DragDropTransaction>();
        private int transactionBlock;
        private bool mainDocumentContainerVisible = true;

        public RadDock()
        {
            MainDocumentContainer = new DocumentContainer(this) { Dock = DockStyle.Fill };
            Controls.Add(MainDocumentContainer);
            DocumentManager = new DocumentManager(this);
            services.Add(new DragDropService { DockManager = this });
            services.Add(new RedockService { DockManager = this });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                services.ForEach(s => s.Dispose());
                FloatingWindows.ToList().ForEach(f => f.Dispose());
            }
            base.Dispose(disposing);
        }

        public DockingGuidesTemplate DockingGuidesTemplate { get; } = new DockingGuidesTemplate();

        public DocumentManager DocumentManager { get; }

        public DocumentContainer MainDocumentContainer { get; }

        public bool MainDocumentContainerVisible
        {
            get { return mainDocumentContainerVisible; }
            set { mainDocumentContainerVisible = MainDocumentContainer.Visible = value; }
        }

        public bool TreatTabbedDocumentsAsToolWindows { get; set; }

        public bool EnableFloatingWindowSnapping { get; set; }

        public bool SingleScreen { get; set; }

        public Rectangle ContentRectangle => ClientRectangle;

        public IEnumerable<FloatingWindow> FloatingWindows => floatingWindows.Where(f => !f.IsDisposed);

        /// <summary>The service of the kind; with NotWorking only while it is not running.</summary>
        public T GetService<T>(ServiceConstraints constraints) where T : StateService
        {
            return services.OfType<T>().FirstOrDefault(s => constraints != ServiceConstraints.NotWorking || s.State != ServiceState.Working);
        }

        /// <summary>Docks the window in a new tool strip at the dock's edge.</summary>
        public void DockWindow(DockWindow window, DockPosition position)
        {
            Place(new List<DockWindow> { window }, DockState.Docked, null, position);
        }

        /// <summary>Tabs the window among the documents.</summary>
        public void AddDocument(DockWindow window)
        {
            MainDocumentContainer.TabStrip.AddWindow(window);
        }

        public DockState GetDockState(DockTabStrip strip)
        {
            Form form = strip.FindForm();
            if (form is FloatingWindow) return DockState.Floating;
            if (form is AutoHidePopup) return DockState.AutoHide;
            return strip is DocumentTabStrip ? DockState.TabbedDocument : DockState.Docked;
        }

        public bool CanChangeWindowState(DockWindow window, DockState state, bool raiseEvents)
        {
            return (window.AllowedDockState & DockHelper.GetAllowedDockState(state)) != 0;
        }

        public void BeginTransactionBlock(bool notify)
        {
            transactionBlock++;
        }

        public void EndTransactionBlock()
        {
            if (--transactionBlock <= 0)
            {
                transactionBlock = 0;
                FlushTransactions();
            }
        }

        /// <summary>Carries the drop out now, or at the end of the open transaction block.</summary>
        public void RegisterTransaction(DragDropTransaction transaction, bool notify)
        {
            transactions.Add(transaction);
            if (transactionBlock == 0) FlushTransactions();
        }

        public void FlushTransactions()
        {
            while (transactions.Count > 0)
            {
                var transaction = transactions[0];
                transactions.RemoveAt(0);
                var windows = transaction.Window != null ? new List<DockWindow> { transaction.Window } : DockHelper.GetDockWindows(transaction.Container, true, this);
                var redock = GetService<RedockService>(ServiceConstraints.None);
                foreach (var window in windows.Where(w => w.FloatingParent != null)) redock.SaveFloatingState(window, window.FloatingParent);
                Place(windows, transaction.State, transaction.Target, transaction.Position);
            }
            foreach (var floating in FloatingWindows.Where(f => f.GetChildControls<DockWindow>(true).Count == 0).ToList())
            {
                floatingWindows.Remove(floating);
                floating.Close();
            }
        }

        /// <summary>Floats the windows in a new floating window with the bounds.</summary>
        public void FloatWindows(IEnumerable<DockWindow> windows, Rectangle bounds, DockType type)
        {
            DockTabStrip strip = type == DockType.DocumentWindow ? new DocumentTabStrip(this) : (DockTabStrip)new ToolTabStrip(this);
            foreach (var window in windows.ToList()) strip.AddWindow(window);
            Float(strip, bounds);
        }

        public void FloatToolTabStrip(ToolTabStrip strip, Rectangle bounds)
        {
            strip.Parent?.Controls.Remove(strip);
            Float(strip, bounds);
        }

        private void Float(DockTabStrip strip, Rectangle bounds)
        {
            var floating = new FloatingWindow(this) { Bounds = bounds };
            strip.Dock = DockStyle.None;
            strip.SizeInfo.AbsoluteSize = bounds.Size;
            floating.DockContainer.Controls.Add(strip);
            floatingWindows.Add(floating);
            floating.Show();
        }

        // Fill tabs the windows into the target's strip (the document strip for no target or the document area);
        // another position puts them in a new strip beside the target, or at the dock's edge for no target.
        private void Place(List<DockWindow> windows, DockState state, SplitPanel target, DockPosition position)
        {
            if (position == DockPosition.Fill)
            {
                var into = target as DockTabStrip ?? (target as DocumentContainer ?? MainDocumentContainer).TabStrip;
                windows.ForEach(into.AddWindow);
                return;
            }
            DockTabStrip strip = state == DockState.TabbedDocument ? new DocumentTabStrip(this) : (DockTabStrip)new ToolTabStrip(this);
            windows.ForEach(strip.AddWindow);
            Control parent = target?.Parent ?? this;
            bool across = position == DockPosition.Left || position == DockPosition.Right;
            Size room = (target ?? (Control)this).Size;
            strip.Size = across ? new Size(room.Width / 3, room.Height) : new Size(room.Width, room.Height / 3);
            strip.SizeInfo.AbsoluteSize = strip.Size;
            parent.Controls.Add(strip);
            var split = parent as RadSplitContainer;
            if (split != null)
            {
                // In a split container the order of the panels is their order on screen.
                split.Orientation = across ? Orientation.Vertical : Orientation.Horizontal;
                int at = parent.Controls.GetChildIndex(target);
                parent.Controls.SetChildIndex(strip, position == DockPosition.Left || position == DockPosition.Top ? at : at + 1);
                return;
            }
            // Docked controls are laid out from the last to the first: the last is outermost, the one just behind the
            // target comes right beside it.
            strip.Dock = new[] { DockStyle.Left, DockStyle.Top, DockStyle.Right, DockStyle.Bottom }[(int)position];
            parent.Controls.SetChildIndex(strip, target == null ? parent.Controls.Count - 1 : parent.Controls.GetChildIndex(target) + 1);
        }
    }
}
