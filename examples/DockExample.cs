using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Examples
{
    /// <summary>A dock with a tool window at the left and a document. Drag the tool window's caption onto a guide to dock
    /// it there; with "auto" the example drags it onto the right edge guide by itself (dropping it after three seconds).</summary>
    internal static class DockExample
    {
        public static int Run(string[] args)
        {
            var form = new Form { Text = "Dock", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(20, 20, 800, 560) };
            var dock = new RadDock { Dock = DockStyle.Fill };
            form.Controls.Add(dock);
            var tool = new ToolWindow("Tools");
            tool.Controls.Add(new Label { Text = "Drag my caption", AutoSize = true, Location = new Point(8, 8) });
            dock.DockWindow(tool, DockPosition.Left);
            dock.AddDocument(new DocumentWindow("Report") { BackColor = Color.White });
            if (Array.IndexOf(args, "auto") >= 0)
            {
                form.Shown += (s, e) =>
                {
                    var service = dock.GetService<DragDropService>(ServiceConstraints.NotWorking);
                    service.DragDropBehavior = DragDropBehavior.Manual;
                    service.Start(tool, tool.PointToScreen(new Point(20, 20)));
                    Rectangle guide = service.GetDockingGuideBounds(DockingGuidesPosition.Right);
                    service.PerformDrag(new Point(guide.X + guide.Width / 2, guide.Y + guide.Height / 2));
                    var drop = new Timer { Interval = 3000 };
                    drop.Tick += (t, a) =>
                    {
                        drop.Stop();
                        service.Stop(true);
                        Console.WriteLine("Tools docked: " + tool.DockTabStrip.Dock);
                    };
                    drop.Start();
                };
            }
            Application.Run(form);
            return 0;
        }
    }
}
