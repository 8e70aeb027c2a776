/*
 * xUnit tests that drive the RadDiagram control without showing it, except where a settings pane
 * needs a form. They check its tree and layered layouts, connection routing, undo and redo, saving
 * and loading, rectangle selection, the settings pane, the toolbox and the ribbon bar. Each test
 * builds a fresh diagram with NewDiagram, adds 100 by 60 shapes with Shape, and either calls the
 * diagram's API or replays mouse and key input through its InputBehavior, using Mouse and Drag.
 * Every diagram, form and pane is disposed by the test that made it. The only shared state is the
 * thread culture, which one test changes and restores in a finally block.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.Windows.Diagrams.Core;
using Xunit;
using DPoint = Telerik.Windows.Diagrams.Core.Point;

namespace Tests
{
    // The toolbox's own namespace is also called RadDiagram; inside this namespace the name means the control.
    using RadDiagram = Telerik.WinControls.UI.RadDiagram;

    /// <summary>The diagram: the rules its layout, connections, undo, saving and selection rest on.</summary>
    public class DiagramTests
    {
        /// <summary>
        /// Makes an 800 by 600 diagram and draws it once into a throwaway bitmap, so the control
        /// has been sized and painted before any shape is added.
        /// </summary>
        private static RadDiagram NewDiagram()
        {
            var diagram = new RadDiagram { Size = new System.Drawing.Size(800, 600) };
            // The bitmap is disposed at once. Only the drawing pass matters, not the pixels.
            using (var bitmap = new Bitmap(800, 600))
            {
                diagram.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 800, 600));
            }

            return diagram;
        }

        /// <summary>
        /// Adds a 100 by 60 shape whose Position is its top-left corner, as the connection test
        /// below confirms: a shape at (0,0) has its right-middle connector at (100,30). The shape
        /// is returned so tests can connect and inspect it.
        /// </summary>
        private static RadDiagramShape Shape(RadDiagram diagram, string text, double x, double y)
        {
            var shape = new RadDiagramShape { Text = text, Width = 100, Height = 60, Position = new DPoint(x, y) };
            diagram.AddShape(shape);
            return shape;
        }

        /// <summary>
        /// Calls one InputBehavior handler with a left-button event at (x, y), truncated to whole
        /// pixels. Presses pass one click and moves pass zero. The handler's bool result is
        /// ignored.
        /// </summary>
        private static void Mouse(RadDiagram diagram, double x, double y, Func<MouseEventArgs, bool> action, int clicks = 1)
        {
            action(new MouseEventArgs(MouseButtons.Left, clicks, (int)x, (int)y, 0));
        }

        /// <summary>Presses at the diagram point, moves in steps and lets go (the view is not panned or zoomed).</summary>
        private static void Drag(RadDiagram diagram, DPoint from, DPoint to)
        {
            // The gesture is a press at from, four evenly spaced moves with a 60 ms pause before
            // each, and a release at to. From (100,80) to (300,280) the moves land at (150,130),
            // (200,180), (250,230) and (300,280).
            var input = diagram.DiagramElement.InputBehavior;
            Mouse(diagram, from.X, from.Y, input.HandleMouseDown);
            for (int step = 1; step <= 4; step++)
            {
                System.Threading.Thread.Sleep(60);
                Mouse(diagram, from.X + ((to.X - from.X) * step / 4), from.Y + ((to.Y - from.Y) * step / 4), input.HandleMouseMove, 0);
            }

            Mouse(diagram, to.X, to.Y, input.HandleMouseUp);
        }

        /// <summary>
        /// Children of a 600-wide parent take far less room than it does. The layout must still
        /// space the parent's sibling clear of the parent's full width and center the parent over
        /// its children.
        /// </summary>
        [Fact]
        public void TreeLayoutKeepsAParentWiderThanItsChildrenInsideItsBox()
        {
            using (var diagram = NewDiagram())
            {
                var root = Shape(diagram, "root", 400, 400);
                var wide = Shape(diagram, "wide", 10, 10);
                // The width is raised after the shape is added. Its two 100-wide children now span
                // much less than the parent.
                wide.Width = 600;
                var a = Shape(diagram, "a", 600, 20);
                var b = Shape(diagram, "b", 200, 300);
                var side = Shape(diagram, "side", 50, 500);
                diagram.AddConnection(root, wide);
                diagram.AddConnection(root, side);
                diagram.AddConnection(wide, a);
                diagram.AddConnection(wide, b);

                diagram.DiagramElement.Layout(LayoutType.Tree, new TreeLayoutSettings { TreeLayoutType = TreeLayoutType.TreeDown });

                // The side shape may fall on either side of the wide parent. It only has to lie
                // wholly left or wholly right of it.
                Assert.True(side.Position.X >= wide.Position.X + wide.Width || side.Position.X + side.Width <= wide.Position.X, "the wide parent does not overlap its sibling");
                // The children's span is taken from a's left edge to b's right edge, which assumes
                // the layout puts a left of b. The check compares to three decimal places.
                Assert.Equal(wide.Position.X + (wide.Width / 2), (a.Position.X + b.Position.X + b.Width) / 2, 3);
            }
        }

        /// <summary>
        /// A to C skips B's layer, so the layered layout has to route it through one bend point
        /// placed in that layer.
        /// </summary>
        [Fact]
        public void LayeredLayoutBendsALongLinkInTheLayerItSkips()
        {
            using (var diagram = NewDiagram())
            {
                // All three shapes start at the same spot, so any order in the result comes from
                // the layout alone.
                var a = Shape(diagram, "A", 600, 500);
                var b = Shape(diagram, "B", 600, 500);
                var c = Shape(diagram, "C", 600, 500);
                diagram.AddConnection(a, b);
                diagram.AddConnection(b, c);
                var longLink = diagram.AddConnection(a, c);

                diagram.DiagramElement.Layout(LayoutType.Sugiyama, new SugiyamaSettings());

                // Single also asserts that the long link got exactly one bend point.
                var bend = longLink.ConnectionPoints.Single();
                // The bend must lie below A's bottom edge and above C's top edge.
                Assert.True(bend.Y > a.Position.Y + a.Height && bend.Y < c.Position.Y, "the bend lies in B's layer, not in A");
            }
        }

        /// <summary>
        /// Saving writes numbers as text. Under a culture whose decimal separator is a comma,
        /// fractional values such as 22.5 and 12.5 must still load back unchanged.
        /// </summary>
        [Fact]
        public void SavedDiagramLoadsBackItsAngleAndLimitsUnderACommaDecimalCulture()
        {
            // The culture is saved first, so the finally block can restore it whether the asserts
            // pass or not.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as the decimal separator.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                string xml;
                using (var diagram = NewDiagram())
                {
                    var shape = Shape(diagram, "s", 20, 30);
                    shape.RotationAngle = 22.5;
                    shape.MinWidth = 12.5;
                    xml = diagram.Save();
                }

                using (var loaded = NewDiagram())
                {
                    loaded.Load(xml);
                    // The cast and Single also check that exactly one shape came back and that it
                    // is a RadDiagramShape.
                    var shape = (RadDiagramShape)loaded.Shapes.Single();
                    Assert.Equal(22.5, shape.RotationAngle);
                    Assert.Equal(12.5, shape.MinWidth);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The two children start far apart, at (10,10) and (600,20). A top-down tree has to put
        /// them on one row below the root, centered under it and not overlapping.
        /// </summary>
        [Fact]
        public void TreeLayoutPutsChildrenSideBySideUnderTheirParent()
        {
            using (var diagram = NewDiagram())
            {
                var root = Shape(diagram, "root", 400, 400);
                var left = Shape(diagram, "a", 10, 10);
                var right = Shape(diagram, "b", 600, 20);
                diagram.AddConnection(root, left);
                diagram.AddConnection(root, right);

                diagram.DiagramElement.Layout(LayoutType.Tree, new TreeLayoutSettings { TreeLayoutType = TreeLayoutType.TreeDown });

                Assert.Equal(left.Position.Y, right.Position.Y);
                Assert.True(left.Position.Y >= root.Position.Y + root.Height, "children stand below the root");
                double rootCenter = root.Position.X + (root.Width / 2);
                // The children's span runs from left's left edge to right's right edge. This
                // assumes the layout keeps left on the left.
                double childrenCenter = (left.Position.X + right.Position.X + right.Width) / 2;
                Assert.Equal(childrenCenter, rootCenter, 3);
                // Both shapes are 100 wide, so their left edges must be at least 100 apart.
                Assert.True(Math.Abs(left.Position.X - right.Position.X) >= left.Width, "siblings do not overlap");
            }
        }

        /// <summary>
        /// With containers not ignored and their children laid out, the container counts as one
        /// node in the outer tree. Its own shapes are arranged by their link inside its bounds.
        /// </summary>
        [Fact]
        public void TreeLayoutOverAContainerLaysOutItsChildrenInsideItAndTheContainerInTheTree()
        {
            using (var diagram = NewDiagram())
            {
                var root = Shape(diagram, "Root", 500, 400);
                var x = Shape(diagram, "X", 20, 20);
                var container = new RadDiagramContainerShape { Width = 300, Height = 300, Position = new DPoint(300, 20) };
                diagram.AddShape(container);
                // The inner shapes are added to the diagram first and then moved into the
                // container's Items.
                var in1 = Shape(diagram, "In1", 320, 60);
                var in2 = Shape(diagram, "In2", 450, 200);
                container.Items.Add(in1);
                container.Items.Add(in2);
                diagram.AddConnection(in1, in2);
                diagram.AddConnection(root, container);
                diagram.AddConnection(root, x);

                diagram.DiagramElement.Layout(LayoutType.Tree, new TreeLayoutSettings { TreeLayoutType = TreeLayoutType.TreeDown, IgnoreContainers = false, LayoutContainerChildren = true });

                Assert.True(container.Position.Y >= root.Position.Y + root.Height, "the container stands below the root");
                // The container and X are the root's two children, so they share a row.
                Assert.Equal(container.Position.Y, x.Position.Y);
                Assert.True(in2.Position.Y >= in1.Position.Y + in1.Height, "In2 stands below In1");
                foreach (var child in new[] { in1, in2 })
                {
                    // Checking the top-left and bottom-right corners proves the whole child
                    // rectangle is inside the container.
                    Assert.True(container.Bounds.Contains(child.Bounds.X, child.Bounds.Y) && container.Bounds.Contains(child.Bounds.Right, child.Bounds.Bottom), child.Text + " lies inside the container");
                }
            }
        }

        [Fact]
        public void LayeredLayoutPutsTheRootsOnTopAndEachLayerBelowTheOneBefore()
        {
            using (var diagram = NewDiagram())
            {
                // Six shapes keyed by letter, all starting at the same spot.
                var shapes = "ABCDEF".ToDictionary(c => c, c => Shape(diagram, c.ToString(), 600, 500));
                // Each string names a link: its first letter is the source and its second the
                // target. A-B-D-E and A-C-D-E are the longest paths, four layers deep, and A to E
                // skips two layers.
                foreach (string link in new[] { "AB", "AC", "BD", "CD", "DE", "AE", "FD" })
                {
                    diagram.AddConnection(shapes[link[0]], shapes[link[1]]);
                }

                diagram.DiagramElement.Layout(LayoutType.Sugiyama, new SugiyamaSettings());

                Func<char, double> y = c => shapes[c].Position.Y;
                Assert.True(y('A') < y('B') && y('B') < y('D') && y('D') < y('E'), "A, B, D, E from the top down");
                // C and F, off the longest path, join B's layer: C below its source, F above its sink.
                Assert.Equal(y('B'), y('C'));
                Assert.Equal(y('B'), y('F'));
            }
        }

        /// <summary>
        /// Each end of a connection sits on the connector that faces the other shape, and both ends
        /// move when a shape moves.
        /// </summary>
        [Fact]
        public void ConnectionEndsSitOnTheFacingConnectorsAndFollowAMovedShape()
        {
            using (var diagram = NewDiagram())
            {
                var source = Shape(diagram, "s", 0, 0);
                var target = Shape(diagram, "t", 300, 0);
                IConnection connection = diagram.AddConnection(source, target);

                // Target is to the right, so the start is source's right middle, (0+100, 0+30),
                // and the end is target's left middle, (300, 0+30).
                Assert.Equal(new DPoint(100, 30), connection.StartPoint);
                Assert.Equal(new DPoint(300, 30), connection.EndPoint);

                target.Position = new DPoint(0, 300);

                // Target now lies below, so the ends switch to source's bottom middle, (50, 60),
                // and target's top middle, (50, 300).
                Assert.Equal(new DPoint(50, 60), connection.StartPoint);
                Assert.Equal(new DPoint(50, 300), connection.EndPoint);
            }
        }

        [Fact]
        public void UndoAndRedoTakeBackAndRepeatAnAddAndADrag()
        {
            using (var diagram = NewDiagram())
            {
                var shape = new RadDiagramShape { Width = 100, Height = 60, Position = new DPoint(60, 40) };
                // The undo step this add creates is what the Undo just below removes.
                diagram.AddShape(shape, null, true);
                Assert.Single(diagram.Shapes);

                diagram.Undo();
                Assert.Empty(diagram.Shapes);
                diagram.Redo();
                Assert.Single(diagram.Shapes);

                // The press at (100,80) falls inside the shape, which spans 60 to 160 across and
                // 40 to 100 down. The shape therefore moves by the drag's (200,200), from (60,40)
                // to (260,240).
                Drag(diagram, new DPoint(100, 80), new DPoint(300, 280));
                Assert.Equal(new DPoint(260, 240), shape.Position);

                diagram.Undo();
                Assert.Equal(new DPoint(60, 40), shape.Position);
                diagram.Redo();
                Assert.Equal(new DPoint(260, 240), shape.Position);
            }
        }

        /// <summary>
        /// Keys sent to InputBehavior run the diagram's commands. Ctrl+A selects both shapes and
        /// Delete removes them. A single Ctrl+Z brings both back, so the delete is recorded as one
        /// undo step.
        /// </summary>
        [Fact]
        public void KeysOnTheDiagramRunItsKeyCommands()
        {
            using (var diagram = NewDiagram())
            {
                Shape(diagram, "a", 0, 0);
                Shape(diagram, "b", 200, 0);
                var input = diagram.DiagramElement.InputBehavior;

                input.HandleKeyDown(new KeyEventArgs(Keys.Control | Keys.A));
                Assert.Equal(2, diagram.SelectedItems.Count());
                input.HandleKeyDown(new KeyEventArgs(Keys.Delete));
                Assert.Empty(diagram.Shapes);
                input.HandleKeyDown(new KeyEventArgs(Keys.Control | Keys.Z));
                Assert.Equal(2, diagram.Shapes.Count);
            }
        }

        /// <summary>
        /// The drag starts inside the shape and selects and moves it. The selection frame has to
        /// match the shape's bounds after the move and after each undo and redo.
        /// </summary>
        [Fact]
        public void SelectionFrameFollowsAnUndoneAndRedoneDrag()
        {
            using (var diagram = NewDiagram())
            {
                var shape = Shape(diagram, "s", 60, 40);
                Drag(diagram, new DPoint(100, 80), new DPoint(300, 280));
                Assert.Equal(shape.Bounds, diagram.SelectionBounds);

                diagram.Undo();
                Assert.Equal(shape.Bounds, diagram.SelectionBounds);
                diagram.Redo();
                Assert.Equal(shape.Bounds, diagram.SelectionBounds);
            }
        }

        /// <summary>
        /// Save and Load round-trip each shape's position, size and rotation, and each connection's
        /// ends.
        /// </summary>
        [Fact]
        public void SavedDiagramLoadsBackWithItsShapesAndConnections()
        {
            string xml;
            using (var diagram = NewDiagram())
            {
                var first = Shape(diagram, "first", 20, 30);
                var second = Shape(diagram, "second", 320, 130);
                second.RotationAngle = 45;
                diagram.AddConnection(first, second);
                xml = diagram.Save();
            }

            using (var loaded = NewDiagram())
            {
                loaded.Load(xml);

                Assert.Equal(2, loaded.Shapes.Count);
                // Loaded shapes are found by their text, since the load order is not relied on.
                var first = loaded.Shapes.Single(s => ((RadDiagramShape)s).Text == "first");
                var second = loaded.Shapes.Single(s => ((RadDiagramShape)s).Text == "second");
                Assert.Equal(new DPoint(20, 30), first.Position);
                Assert.Equal(100, second.Width);
                Assert.Equal(45, second.RotationAngle);
                var connection = loaded.Connections.Single();
                // Assert.Same shows that the loaded connection refers to the loaded shape objects
                // themselves.
                Assert.Same(first, connection.Source);
                Assert.Same(second, connection.Target);
            }
        }

        /// <summary>
        /// Container membership survives a save and load: the loaded container holds the one shape
        /// that was inside it.
        /// </summary>
        [Fact]
        public void SavedDiagramLoadsBackWithAContainerAndTheShapesInside()
        {
            string xml;
            using (var diagram = NewDiagram())
            {
                var container = new RadDiagramContainerShape { Width = 300, Height = 300, Position = new DPoint(300, 20) };
                diagram.AddShape(container);
                // The shape is added to the diagram by Shape and then moved into the container.
                container.Items.Add(Shape(diagram, "in", 320, 60));
                xml = diagram.Save();
            }

            using (var loaded = NewDiagram())
            {
                loaded.Load(xml);

                var container = loaded.Shapes.OfType<RadDiagramContainerShape>().Single();
                Assert.Equal("in", ((RadDiagramShape)container.Items.Cast<object>().Single()).Text);
            }
        }

        /// <summary>
        /// A drag that starts on empty space draws a selection rectangle, here from (80,80) to
        /// (300,200). Shape a, spanning 100 to 200 across, lies wholly inside it. Shape b, spanning
        /// 250 to 350, only overlaps it, yet is still selected. Shape c, at (500,400), is outside
        /// it.
        /// </summary>
        [Fact]
        public void DraggingOverEmptySpaceSelectsTheShapesTheRectangleTouches()
        {
            using (var diagram = NewDiagram())
            {
                var a = Shape(diagram, "a", 100, 100);
                var b = Shape(diagram, "b", 250, 120);
                var c = Shape(diagram, "c", 500, 400);

                Drag(diagram, new DPoint(80, 80), new DPoint(300, 200));

                // Sorting by X makes the expected order a, then b, whatever order the selection
                // reports.
                Assert.Equal(new IDiagramItem[] { a, b }, diagram.SelectedItems.OrderBy(i => i.Position.X).ToArray());
                Assert.False(c.IsSelected);
            }
        }

        /// <summary>
        /// The pane opens as a popup, so the diagram sits in a shown form. Edits in its spin
        /// editors are written back to the selected shape.
        /// </summary>
        [Fact]
        public void SettingsPaneLoadsTheSelectedShapeAndWritesItsEditsBack()
        {
            using (var form = new Form { Size = new System.Drawing.Size(820, 640) })
            using (var diagram = NewDiagram())
            {
                form.Controls.Add(diagram);
                form.Show();
                var shape = Shape(diagram, "s", 100, 80);
                diagram.IsSettingsPaneEnabled = true;
                shape.IsSelected = true;
                diagram.DiagramElement.ShowSettingsPane();
                var pane = diagram.DiagramElement.SettingsPane;
                try
                {
                    Assert.True(pane.IsPopupOpen);
                    // The spin editors hold decimals. They show the shape's X of 100 and its
                    // height of 60.
                    Assert.Equal(100m, pane.RadSpinEditorX.Value);
                    Assert.Equal(60m, pane.RadSpinEditorHeight.Value);

                    pane.RadSpinEditorX.Value = 250;
                    Assert.Equal(250, shape.Position.X);

                    // General and Arrange act as a pair: switching one on switches the other off.
                    pane.ButtonArrange.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    Assert.Equal(Telerik.WinControls.Enumerations.ToggleState.Off, pane.ButtonGeneral.ToggleState);

                    // A press on the diagram hides the pane.
                    Mouse(diagram, 600, 500, diagram.DiagramElement.InputBehavior.HandleMouseDown);
                    // Pressing on empty diagram space at (600,500) closes the popup.
                    Assert.False(pane.IsPopupOpen);
                }
                finally
                {
                    // The pane is disposed in finally so it is not left open if an assert fails.
                    pane.Dispose();
                }
            }
        }

        /// <summary>
        /// The toolbox control holds a shape list and a property grid. The grid shows the chosen
        /// list entry, and nothing when no entry is chosen.
        /// </summary>
        [Fact]
        public void ToolboxListsShapesAndShowsTheChosenOneInItsPropertyGrid()
        {
            // global:: is needed because RadDiagram here means the control, through the alias
            // above.
            using (var toolbox = new global::RadDiagram.Diagrams.Toolbox.RadDiagramToolboxControl())
            {
                var list = toolbox.Controls.OfType<RadDiagramToolbox>().Single();
                var grid = toolbox.Controls.OfType<RadPropertyGrid>().Single();
                Assert.True(list.Items.Count >= 5);

                list.SelectedIndex = 2;
                var chosen = Assert.IsType<DiagramListViewDataItem>(grid.SelectedObject);
                // Entry 2 of the list is the ellipse.
                Assert.Equal("Ellipse", chosen.Key);

                list.SelectedIndex = -1;
                Assert.Null(grid.SelectedObject);

                // The entry's element draws the outline stretched to the entry's width less its margins.
                chosen.ActualSize = new System.Drawing.Size(100, 100);
                var visual = new DiagramListViewVisualItem();
                visual.Attach(chosen, null);
                Assert.Equal("Ellipse", visual.TextElement.Text);
                var outline = Assert.IsType<Telerik.WinControls.Shapes.PathElementShape>(visual.ShapeElement.Shape);
                // A 100-wide entry gives a 90-wide outline, so the margins take 10 in total.
                Assert.Equal(90, outline.Bounds.Width);
            }
        }

        /// <summary>
        /// Searches the ribbon depth-first for the element with the given Name, using an explicit
        /// stack seeded with the command tabs. For a RibbonTab, both its Children and its Items
        /// (the groups) are pushed. The first match popped is returned, and null if nothing
        /// matches.
        /// </summary>
        private static RadElement FindInRibbon(RadDiagramRibbonBar ribbon, string name)
        {
            var pending = new System.Collections.Generic.Stack<RadElement>(ribbon.CommandTabs.Cast<RadElement>());
            while (pending.Count > 0)
            {
                RadElement element = pending.Pop();
                if (element.Name == name)
                {
                    return element;
                }

                foreach (RadElement child in element.Children)
                {
                    pending.Push(child);
                }

                if (element is RibbonTab tab)
                {
                    foreach (RadElement group in tab.Items)
                    {
                        pending.Push(group);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Once a ribbon is associated with a diagram, its undo and redo buttons and its grid
        /// toggle act on that diagram.
        /// </summary>
        [Fact]
        public void RibbonBarButtonsActOnItsDiagram()
        {
            using (var diagram = NewDiagram())
            using (var ribbon = new RadDiagramRibbonBar { AssociatedDiagram = diagram })
            {
                Assert.True(ribbon.CommandTabs.Count >= 2);
                // The add is recorded for undo, so the undo button below has a step to take back.
                diagram.AddShape(new RadDiagramShape { Text = "a", Width = 100, Height = 60 }, null, true);
                Assert.Single(diagram.Shapes);

                // Undo and redo go through the diagram's key commands.
                ((RadItem)FindInRibbon(ribbon, "buttonUndo")).PerformClick();
                Assert.Empty(diagram.Shapes);
                ((RadItem)FindInRibbon(ribbon, "buttonRedo")).PerformClick();
                Assert.Single(diagram.Shapes);

                // The grid button shows and hides the background grid.
                var grid = (RadToggleButtonElement)FindInRibbon(ribbon, "showGridButton");
                grid.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                Assert.False(diagram.IsBackgroundSurfaceVisible);
                grid.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Assert.True(diagram.IsBackgroundSurfaceVisible);
            }
        }

        /// <summary>
        /// The Settings tab is clicked first, then the list, whose click opens its drop-down.
        /// Choosing Multiple there sets both the list's text and the diagram's selection mode.
        /// </summary>
        [Fact]
        public void RibbonBarSelectionModeListSetsTheDiagramsMode()
        {
            using (var diagram = NewDiagram())
            using (var ribbon = new RadDiagramRibbonBar { AssociatedDiagram = diagram })
            {
                // A click on the Settings tab's Selection Mode list opens its items; choosing Multiple sets the mode.
                ribbon.CommandTabs.OfType<RibbonTab>().Single(t => t.Text == "Settings").PerformClick();
                var list = (RadDropDownListElement)FindInRibbon(ribbon, "dropDownSelectionMode");
                list.PerformClick();
                // The drop-down menu is disposed once the item has been clicked.
                using (ContextMenuStrip menu = list.DropDown)
                {
                    menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Multiple").PerformClick();
                }

                Assert.Equal("Multiple", list.Text);
                Assert.Equal(Telerik.Windows.Diagrams.Core.SelectionMode.Multiple, diagram.DiagramElement.SelectionMode);
            }
        }

        /// <summary>
        /// Each round opens the shape's editor, types into its text box and closes it, which
        /// records one text change. Two undos go from "b" back to "s", and one redo gives "a".
        /// </summary>
        [Fact]
        public void EditedTextIsUndoneToTheFirstTextAndRedoneAgain()
        {
            using (var diagram = NewDiagram())
            {
                var shape = Shape(diagram, "s", 100, 80);
                foreach (string text in new[] { "a", "b" })
                {
                    shape.IsInEditMode = true;
                    // The editor is the shape's single RadTextBoxControlElement child.
                    shape.Children.OfType<RadTextBoxControlElement>().Single().Text = text;
                    shape.IsInEditMode = false;
                }

                Assert.Equal("b", shape.Text);
                diagram.Undo();
                diagram.Undo();
                Assert.Equal("s", shape.Text);
                diagram.Redo();
                Assert.Equal("a", shape.Text);
            }
        }

        /// <summary>
        /// Showing the pane for two selected shapes and then disposing it must leave each shape
        /// with its own text.
        /// </summary>
        [Fact]
        public void SettingsPaneShownForSeveralShapesLeavesEachShapesText()
        {
            using (var form = new Form { Size = new System.Drawing.Size(820, 640) })
            using (var diagram = NewDiagram())
            {
                form.Controls.Add(diagram);
                form.Show();
                var a = Shape(diagram, "a", 100, 80);
                var b = Shape(diagram, "b", 300, 80);
                diagram.IsSettingsPaneEnabled = true;
                // Both shapes are selected, so the pane opens for a multiple selection.
                diagram.SelectAll();
                diagram.DiagramElement.ShowSettingsPane();
                diagram.DiagramElement.SettingsPane.Dispose();

                Assert.Equal("a", a.Text);
                Assert.Equal("b", b.Text);
            }
        }

        /// <summary>
        /// The long link is given a hand-placed bend before the layout. One undo of the layout must
        /// bring back exactly that point list.
        /// </summary>
        [Fact]
        public void UndoOfALayeredLayoutPutsTheConnectionPointsBack()
        {
            using (var diagram = NewDiagram())
            {
                var a = Shape(diagram, "a", 0, 0);
                var b = Shape(diagram, "b", 300, 0);
                var c = Shape(diagram, "c", 600, 0);
                diagram.AddConnection(a, b);
                diagram.AddConnection(b, c);
                IConnection longOne = diagram.AddConnection(a, c);
                longOne.ConnectionPoints = new[] { new DPoint(350, 200) };

                diagram.DiagramElement.Layout(LayoutType.Sugiyama, new SugiyamaSettings());
                diagram.Undo();

                Assert.Equal(new[] { new DPoint(350, 200) }, longOne.ConnectionPoints.ToArray());
            }
        }

        /// <summary>
        /// A connection's bend point is dragged with the mouse. Undo puts it back and redo moves it
        /// again.
        /// </summary>
        [Fact]
        public void RedoOfAMovedConnectionPointMovesItAgain()
        {
            using (var diagram = NewDiagram())
            {
                IConnection connection = diagram.AddConnection(Shape(diagram, "a", 0, 0), Shape(diagram, "b", 300, 0));
                // A polyline gives the connection an intermediate manipulation point at its one
                // connection point, (200,200).
                connection.ConnectionType = ConnectionType.Polyline;
                connection.ConnectionPoints = new[] { new DPoint(200, 200) };
                var point = connection.ManipulationPoints.First(p => p.Type == ManipulationPointType.Intermediate);
                // The manipulation is set up and the point activated before the mouse events, so
                // the press at the point's spot moves that point and not a shape.
                diagram.DiagramElement.Services.ManipulationPointService.InitializeManipulation(point);
                ((RadDiagramConnection)connection).ActivateManipulationPoint(point);
                var input = diagram.DiagramElement.InputBehavior;
                Mouse(diagram, 200, 200, input.HandleMouseDown);
                Mouse(diagram, 240, 240, input.HandleMouseMove, 0);
                // The press, move and release take the point from (200,200) to (240,240).
                Mouse(diagram, 240, 240, input.HandleMouseUp);

                diagram.Undo();
                Assert.Equal(new DPoint(200, 200), connection.ConnectionPoints.Single());
                diagram.Redo();
                Assert.Equal(new DPoint(240, 240), connection.ConnectionPoints.Single());
            }
        }

        /// <summary>
        /// A DraggingService is used directly, without the diagram's input. The drag passes over
        /// the container at x 400 and 420, which lie within its span of 300 to 500, then leaves it
        /// at 600 and 620.
        /// </summary>
        [Fact]
        public void DraggingServiceWithoutALeaveHandlerForgetsAShapeTheItemsLeft()
        {
            using (var diagram = NewDiagram())
            {
                var shape = Shape(diagram, "s", 0, 0);
                var container = new RadDiagramContainerShape { Width = 200, Height = 200, Position = new DPoint(300, 0) };
                diagram.AddShape(container);
                var service = new DraggingService(diagram.DiagramElement);
                int drops = 0;
                // Drop is counted, so the test can show that no drop fires.
                service.Drop += (sender, e) => drops++;

                service.InitializeDrag(new DPoint(50, 30));
                service.StartDrag(new IDiagramItem[] { shape }, new DPoint(50, 30));
                foreach (var x in new[] { 400, 420, 600, 620 })
                {
                    service.Drag(new DPoint(x, 30));
                }

                // After leaving, the service must no longer report the container as the shape
                // being dragged over.
                Assert.Null(service.DragOverShape);
                service.CompleteDrag();
                Assert.Equal(0, drops);
            }
        }
    }
}
