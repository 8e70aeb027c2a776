/*
 * Drives several Telerik WinForms parts directly: the UTF-8 barcode character set, checked
 * auto-complete filtering, RadDataFilter expression building, parsing and XML round trip, the
 * docking DragDropService moved by hand, NextDocumentCommand shortcuts and cycling, and the
 * diagram distance comparer. Each test builds its own objects. People supplies the table for the
 * data filter test, Middle supplies guide points for the docking test, and only the docking test
 * shows a form.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Barcode.Symbology;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Tests
{
    /// <summary>The smaller library parts: barcode character sets, the data filter, the docking drag-and-drop service, list filtering.</summary>
    public class LibraryMiscTests
    {
        [Fact]
        public void Utf8EciGivesEachCharacterItsUtf8BytesAsBits()
        {
            // Each character yields one string of its UTF-8 bytes at 8 bits each: 'A' is 41, 'é'
            // is C3 A9 and '€' is E2 82 AC in hex.
            var bits = new UTF8().EncodeData("Aé€");
            Assert.Equal("01000001", bits[0]);
            Assert.Equal("1100001110101001", bits[1]);
            Assert.Equal("111000101000001010101100", bits[2]);
            Assert.Empty(new UTF8().EncodeData(""));
            // A character outside the basic plane is a surrogate pair: its four bytes go under the second char.
            var pair = new UTF8().EncodeData("A\U0001F600");
            Assert.Equal("", pair[1]);
            Assert.Equal("11110000100111111001100010000000", pair[2]);
        }

        [Fact]
        public void CheckedAutoCompleteSuggestsContainedTextButNotCheckedItems()
        {
            var owner = new RadCheckedDropDownListElement();
            owner.Items.Add(new RadCheckedListDataItem("Berlin") { Checked = true });
            // Suggest mode matches text contained anywhere, ignoring case; Berlin is dropped
            // because the owner has it checked, and the null item never matches.
            var list = new RadCheckedAutoCompleteBoxListElement { OwnerElement = owner, AutoCompleteMode = AutoCompleteMode.Suggest, PatternText = "ER" };
            list.Items.AddRange(new RadListDataItem[] { new RadListDataItem("Berlin"), new RadListDataItem("Bern"), new RadListDataItem("Paris"), new RadListDataItem(null) });
            Assert.Equal(new[] { "Bern" }, list.FilteredItems.Select(i => i.Text));
            // In Append mode the checked Berlin is offered again, and "be" matches both names.
            list.AutoCompleteMode = AutoCompleteMode.Append;
            list.PatternText = "be";
            Assert.Equal(new[] { "Berlin", "Bern" }, list.FilteredItems.Select(i => i.Text));
        }
    
        private static DataTable People()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Age", typeof(int));
            table.Rows.Add("Ann", 34);
            // A name holding '%' checks that the LIKE wildcard is escaped in the built expression.
            table.Rows.Add("Al 50%", 20);
            table.Rows.Add("Bob", 41);
            table.Rows.Add("Carl", 19);
            return table;
        }

        [Fact]
        public void DataFilterBuildsItsExpressionFromDescriptorsAndFiltersTheTable()
        {
            var table = People();
            using (var filter = new RadDataFilter { SortFieldNames = true })
            {
                // Renames Age to Years for display only; expressions still use the field name.
                filter.PropertyDisplayNameNeeded += (s, e) => e.DisplayName = e.PropertyName == "Age" ? "Years" : e.PropertyName;
                filter.DataSource = table;
                Assert.Equal(new[] { "Name", "Years" }, filter.Descriptors.Select(d => d.DisplayName));
                filter.FilterDescriptors.Add(new FilterDescriptor("Name", FilterOperator.StartsWith, "A"));
                var either = new CompositeFilterDescriptor { LogicalOperator = FilterLogicalOperator.Or };
                either.FilterDescriptors.Add(new FilterDescriptor("Age", FilterOperator.IsGreaterThan, 30));
                either.FilterDescriptors.Add(new FilterDescriptor("Name", FilterOperator.Contains, "50%"));
                filter.FilterDescriptors.Add(either);
                // StartsWith becomes LIKE 'A%', Contains puts '%' on both sides and escapes the
                // literal percent as [%], and the Or group is bracketed inside the And.
                Assert.Equal("[Name] LIKE 'A%' AND ([Age] > 30 OR [Name] LIKE '%50[%]%')", filter.Expression);
                // Root node, its second child (the Or group), then that group's first condition,
                // shown with the display name.
                Assert.Equal("Years IsGreaterThan 30", filter.Nodes[0].Nodes[1].Nodes[0].Text);
                filter.ApplyFilter();
                // Ann passes as 34 > 30 and Al 50% through the escaped match; Bob and Carl fail
                // the leading A.
                Assert.Equal(new[] { "Ann", "Al 50%" }, table.DefaultView.Cast<DataRowView>().Select(r => (string)r["Name"]));
            }
        }

        [Fact]
        public void DataFilterReadsAnExpressionBackWithAndBeforeOr()
        {
            using (var filter = new RadDataFilter())
            {
                // AND binds tighter than OR, so this parses into three Or terms with the middle
                // one an And group; the doubled quote stands for one apostrophe.
                filter.Expression = "[Name] = 'O''Neil' OR [Age] >= 18 AND [Name] NOT LIKE '%x%' OR [Name] IS NULL";
                Assert.Equal(FilterLogicalOperator.Or, filter.FilterDescriptors.LogicalOperator);
                var both = (CompositeFilterDescriptor)filter.FilterDescriptors[1];
                // NOT LIKE with '%' on both sides reads back as NotContains.
                Assert.Equal(FilterOperator.NotContains, both.FilterDescriptors[1].Operator);
                // Writing the expression out again adds brackets around the And group and keeps
                // the escaped quote.
                Assert.Equal("[Name] = 'O''Neil' OR ([Age] >= 18 AND [Name] NOT LIKE '%x%') OR [Name] IS NULL", filter.Expression);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                filter.SaveXML(file);
                using (var copy = new RadDataFilter())
                {
                    copy.LoadXML(file);
                    Assert.Equal(filter.Expression, copy.Expression);
                }
                System.IO.File.Delete(file);
                // An unknown operator makes the setter throw instead of keeping a partial filter.
                Assert.Throws<System.FormatException>(() => filter.Expression = "[Age] ~ 3");
            }
        }
    
        /// <summary>
        /// Integer division, so an odd width or height rounds the centre down.
        /// </summary>
        private static Point Middle(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

        [Fact]
        public void DragDropServiceDocksAWindowAtTheGuideUnderTheDropPoint()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 40, 800, 600) })
            {
                var dock = new RadDock { Dock = DockStyle.Fill };
                form.Controls.Add(dock);
                var tool = new ToolWindow("Tools");
                dock.DockWindow(tool, DockPosition.Left);
                dock.AddDocument(new DocumentWindow("Report"));
                form.Show();
                // Lets the form create and lay out its windows before screen points and guide
                // bounds are read.
                Application.DoEvents();
                var service = dock.GetService<DragDropService>(ServiceConstraints.NotWorking);
                // Manual behaviour lets the test move the drag with PerformDrag and end it with
                // Stop instead of real mouse input.
                service.DragDropBehavior = DragDropBehavior.Manual;

                service.Start(tool, tool.PointToScreen(new Point(20, 20)));
                // Starting the drag pulls the tool window out into a floating window.
                Assert.IsType<FloatingWindow>(tool.FindForm());
                service.PerformDrag(Middle(service.GetDockingGuideBounds(DockingGuidesPosition.Right)));
                Assert.Equal(DockPosition.Right, service.HitTestResult.DockPosition);
                service.Stop(true);
                // Stop(true) ends the drag, and the asserts show the window docked at the chosen
                // guide back in the form, with no floating window left.
                Assert.Same(form, tool.FindForm());
                Assert.Equal(DockStyle.Right, tool.DockTabStrip.Dock);
                Assert.Empty(dock.FloatingWindows);

                // Over the document area the centre guide's middle tabs the window among the documents.
                service.Start(tool, tool.PointToScreen(new Point(20, 20)));
                // A point inside the document area makes the main document tab strip the drop
                // anchor.
                service.PerformDrag(dock.PointToScreen(new Point(200, 300)));
                Assert.Same(dock.MainDocumentContainer.TabStrip, service.DropAnchor);
                service.PerformDrag(Middle(service.GetDockingGuideBounds(DockingGuidesPosition.Center)));
                Assert.Equal(DockPosition.Fill, service.HitTestResult.DockPosition);
                service.Stop(true);
                Assert.Same(dock.MainDocumentContainer.TabStrip, tool.DockTabStrip);

                // A Dragging handler that cancels stops the drag at once, without docking anything.
                service.Dragging += (s, e) => e.Cancel = true;
                service.Start(tool, tool.PointToScreen(new Point(20, 20)));
                // The cancelling handler stops the service before any drag is done.
                Assert.Equal(ServiceState.Stopped, service.State);
            }
        }
    
        [Fact]
        public void NextDocumentCommandTakesCtrlF6AndCyclesTheDocuments()
        {
            using (var dock = new RadDock())
            {
                var first = new DocumentWindow("One");
                var second = new DocumentWindow("Two");
                dock.AddDocument(first);
                dock.AddDocument(second);
                var command = new NextDocumentCommand();
                Assert.True(command.IsShortcut(Keys.Control, Keys.F6));
                // Ctrl alone counts as a partial match, the start of the Ctrl+F6 chord.
                Assert.True(command.IsPartialShortcut(Keys.Control));
                Assert.False(command.IsShortcut(Keys.Shift, Keys.F6));
                // A second shortcut adds another way in; Ctrl+F6 still works.
                command.Shortcuts.Add(new Telerik.WinControls.Commands.RadShortcut(Keys.Control, Keys.Tab));
                Assert.True(command.IsShortcut(Keys.Control, Keys.F6));
                Assert.True(command.IsShortcut(Keys.Control, Keys.Tab));
                Assert.False(command.CanExecute("not a dock"));
                // With "Two" active after the additions, the first run wraps to "One" and the
                // second returns to "Two".
                command.Execute(dock);
                Assert.Same(first, dock.MainDocumentContainer.TabStrip.ActiveWindow);
                command.Execute(dock);
                Assert.Same(second, dock.MainDocumentContainer.TabStrip.ActiveWindow);
                // A parameter that is not a dock makes Execute throw ArgumentNullException, and
                // CanExecute returns false for it.
                Assert.Throws<System.ArgumentNullException>(() => command.Execute("not a dock"));
            }
        }
    
        [Fact]
        public void DistanceComparerOrdersPointsByDistanceWithTiesEqual()
        {
            var origin = new Telerik.Windows.Diagrams.Core.Point(1, 1);
            var points = new[] { new Telerik.Windows.Diagrams.Core.Point(7, 1), new Telerik.Windows.Diagrams.Core.Point(2, 2), new Telerik.Windows.Diagrams.Core.Point(4, 5) };
            var comparer = new DistanceToPointComparer(origin);
            // Distances from (1,1): (2,2) about 1.41, (4,5) exactly 5, (7,1) exactly 6.
            Assert.Equal(new[] { points[1], points[2], points[0] }, points.OrderBy(p => p, comparer));
            // Both points lie 5 from the origin, so the comparer reports them equal.
            Assert.Equal(0, comparer.Compare(new Telerik.Windows.Diagrams.Core.Point(4, 5), new Telerik.Windows.Diagrams.Core.Point(6, 1)));
        }
    }
}
