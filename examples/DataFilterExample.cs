/*
 * Fills a four-row table and filters it: City must start with "Ber", together with an Or group of
 * Age over 30 or Name containing "or". It applies the filter and shows the filter editor, a
 * read-only grid over the table and the resulting expression. The expression and the default
 * view's row count also go to the console.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace Examples
{
    /// <summary>A data filter over a small table: its conditions as a tree, the expression they make and the rows it lets through.</summary>
    internal static class DataFilterExample
    {
        public static int Run(string[] args)
        {
            var table = new DataTable("People");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("City", typeof(string));
            table.Columns.Add("Age", typeof(int));
            table.Rows.Add("Ann", "Berlin", 34);
            table.Rows.Add("Bob", "Bern", 41);
            table.Rows.Add("Carl", "Paris", 19);
            table.Rows.Add("Dora", "Berlin", 27);

            var filter = new RadDataFilter { Dock = DockStyle.Left, Width = 360, DataSource = table };
            filter.FilterDescriptors.Add(new FilterDescriptor("City", FilterOperator.StartsWith, "Ber"));
            // The group joins its own two conditions with Or. With the outer conditions joined by
            // And, Ann, Bob and Dora pass, and Carl fails on Paris.
            var either = new CompositeFilterDescriptor { LogicalOperator = FilterLogicalOperator.Or };
            either.FilterDescriptors.Add(new FilterDescriptor("Age", FilterOperator.IsGreaterThan, 30));
            either.FilterDescriptors.Add(new FilterDescriptor("Name", FilterOperator.Contains, "or"));
            filter.FilterDescriptors.Add(either);
            filter.ApplyFilter();

            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true };
            var expression = new Label { Dock = DockStyle.Bottom, Height = 24, Text = filter.Expression };
            var form = new Form { Text = "Data filter", Width = 900, Height = 400 };
            // Docking follows reverse adding order: the label takes the bottom, the filter takes
            // the left, and the grid, added first, fills what remains.
            form.Controls.Add(grid);
            form.Controls.Add(filter);
            form.Controls.Add(expression);
            Console.WriteLine(filter.Expression + " -> " + table.DefaultView.Count + " rows");
            Application.Run(form);
            return 0;
        }
    }
}
