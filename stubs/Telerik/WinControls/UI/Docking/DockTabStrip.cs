// Part of the stand-in for the UI library: a split panel that holds dock windows as tabs (one shown at a time, a row of
// tab buttons to switch); dragging a tab or the caption starts the dock's drag-and-drop service.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public abstract class DockTabStrip : SplitPanel
    {
        private readonly FlowLayoutPanel tabs = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 24, BackColor = SystemColors.Control };
        private DockWindow activeWindow;

        protected DockTabStrip(RadDock dockManager)
        {
            DockManager = dockManager;
            Controls.Add(tabs);
        }

        public RadDock DockManager { get; }

        public bool Collapsed { get; set; }

        /// <summary>The windows in the order of their tabs.</summary>
        public List<DockWindow> Windows => tabs.Controls.Cast<Control>().Select(t => (DockWindow)t.Tag).ToList();

        public DockWindow ActiveWindow
        {
            get { return activeWindow; }
            set
            {
                activeWindow = value;
                foreach (var window in this.GetChildControls<DockWindow>()) window.Visible = window == value;
                if (value is DocumentWindow && DockManager != null) DockManager.DocumentManager.ActiveDocument = (DocumentWindow)value;
                OnActiveWindowChanged();
            }
        }

        protected virtual void OnActiveWindowChanged()
        {
            foreach (RadioButton tab in tabs.Controls) tab.Checked = tab.Tag == activeWindow;
        }

        /// <summary>Takes the window from the strip it was in and shows it here.</summary>
        public void AddWindow(DockWindow window)
        {
            window.DockTabStrip?.RemoveWindow(window);
            window.Dock = DockStyle.Fill;
            Controls.Add(window);
            window.BringToFront();
            var tab = new RadioButton { Appearance = Appearance.Button, AutoSize = true, Text = window.Text, Tag = window };
            tab.Click += (s, e) => ActiveWindow = window;
            StartDragFrom(tab, () => window);
            tabs.Controls.Add(tab);
            ActiveWindow = window;
        }

        /// <summary>Takes the window out; a tool strip left empty leaves its parent.</summary>
        public void RemoveWindow(DockWindow window)
        {
            Controls.Remove(window);
            foreach (var tab in tabs.Controls.Cast<Control>().Where(t => t.Tag == window).ToList()) tab.Dispose();
            var rest = this.GetChildControls<DockWindow>();
            if (rest.Count > 0) ActiveWindow = activeWindow == window ? rest[0] : activeWindow;
            else if (Parent is DocumentContainer) ActiveWindow = null;
            else Parent?.Controls.Remove(this);
        }

        // A press and a move past the drag size on the control starts dragging what the context gives.
        protected void StartDragFrom(Control control, Func<object> context)
        {
            Point? down = null;
            control.MouseDown += (s, e) => down = e.Button == MouseButtons.Left ? Control.MousePosition : (Point?)null;
            control.MouseUp += (s, e) => down = null;
            control.MouseMove += (s, e) =>
            {
                if (down == null || e.Button != MouseButtons.Left) return;
                var drag = new Rectangle(down.Value, Size.Empty);
                drag.Inflate(SystemInformation.DragSize);
                if (drag.Contains(Control.MousePosition)) return;
                var start = down.Value;
                down = null;
                DockManager.GetService<DragDropService>(ServiceConstraints.NotWorking)?.Start(context(), start);
            };
        }
    }
}
