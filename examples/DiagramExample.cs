using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.Windows.Diagrams.Core;
using DPoint = Telerik.Windows.Diagrams.Core.Point;

namespace Examples
{
    // The toolbox's own namespace is also called RadDiagram; inside this namespace the name means the control.
    using RadDiagram = Telerik.WinControls.UI.RadDiagram;

    /// <summary>A diagram: four shapes joined as a tree, laid out from the top; one shape is selected, dragged and the drag
    /// undone; the diagram is saved as XML and loaded back, and the settings pane is opened for the first shape; a ribbon bar sits above. With "snapshot FILE"
    /// the diagram is drawn into FILE (PNG) and the window closed; with "containers" two shapes are put in a container and the tree laid out again; with "layered" the layered layout lays it out again.</summary>
    internal static class DiagramExample
    {
        public static int Run(string[] args)
        {
            var form = new Form { Text = "Diagram", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(20, 20, 1000, 560) };
            var diagram = new RadDiagram { Dock = DockStyle.Fill };
            form.Controls.Add(diagram);
            form.Controls.Add(new RadDiagramRibbonBar { Dock = DockStyle.Top, Height = 150, AssociatedDiagram = diagram });
            form.Shown += (s, e) =>
            {
                RadDiagramShape boss = AddShape(diagram, "Boss"), left = AddShape(diagram, "Left"), right = AddShape(diagram, "Right"), leaf = AddShape(diagram, "Leaf");
                diagram.AddConnection(boss, left);
                diagram.AddConnection(boss, right);
                diagram.AddConnection(right, leaf);
                diagram.DiagramElement.Layout(LayoutType.Tree, new TreeLayoutSettings { TreeLayoutType = TreeLayoutType.TreeDown });

                // Select "Leaf" and drag it 100 to the right by the mouse, then undo the drag.
                var input = diagram.DiagramElement.InputBehavior;
                DPoint start = leaf.Bounds.Center();
                Func<double, MouseEventArgs> at = dx => new MouseEventArgs(MouseButtons.Left, 1, (int)(start.X + dx), (int)start.Y, 0);
                input.HandleMouseDown(at(0));
                for (int dx = 25; dx <= 100; dx += 25)
                {
                    System.Threading.Thread.Sleep(60);
                    input.HandleMouseMove(at(dx));
                }

                input.HandleMouseUp(at(100));
                Console.WriteLine("dragged to {0}", leaf.Position);
                diagram.Undo();
                Console.WriteLine("after undo {0}", leaf.Position);

                string file = Path.Combine(Path.GetTempPath(), "diagram-example.xml");
                File.WriteAllText(file, diagram.Save());
                diagram.Clear();
                diagram.Load(File.ReadAllText(file));
                Console.WriteLine("loaded {0} shapes and {1} connections from {2}", diagram.Shapes.Count, diagram.Connections.Count, file);
                if (args.Contains("containers"))
                {
                    // "Right" and "Leaf" go into a container: laid out again, they stay inside it and it takes their place in the tree.
                    var container = new RadDiagramContainerShape { Text = "Container", Width = 200, Height = 200 };
                    diagram.AddShape(container);
                    foreach (var shape in diagram.Shapes.OfType<RadDiagramShape>().Where(s => s.Text == "Right" || s.Text == "Leaf").ToList())
                    {
                        container.Items.Add(shape);
                    }

                    diagram.DiagramElement.Layout(LayoutType.Tree, new TreeLayoutSettings { TreeLayoutType = TreeLayoutType.TreeDown, IgnoreContainers = false, LayoutContainerChildren = true });
                }

                if (args.Contains("layered"))
                {
                    // The layered layout's defaults: the root's layer on top, each layer below the one before.
                    diagram.DiagramElement.Layout(LayoutType.Sugiyama, new SugiyamaSettings());
                }

                diagram.DiagramElement.Invalidate();

                // The settings pane: select the first shape and open the pane beside it (the "..." button does the same).
                diagram.IsSettingsPaneEnabled = true;
                diagram.Shapes.OfType<RadDiagramShape>().First().IsSelected = true;
                diagram.DiagramElement.ShowSettingsPane();

                int index = Array.IndexOf(args, "snapshot");
                if (index >= 0 && index + 1 < args.Length)
                {
                    Application.DoEvents();
                    using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                    {
                        diagram.DrawToBitmap(bitmap, new Rectangle(0, 0, form.ClientSize.Width, form.ClientSize.Height));
                        bitmap.Save(args[index + 1]);
                    }

                    form.Close();
                }
            };
            Application.Run(form);
            return 0;
        }

        private static RadDiagramShape AddShape(RadDiagram diagram, string text)
        {
            var shape = new RadDiagramShape { Text = text, Width = 120, Height = 60 };
            diagram.AddShape(shape);
            return shape;
        }
    }
}
