/*
 * Builds nine chart views, one per series kind, each with a title and legend, and places them in a
 * three-column table sized to hold them with their margins. Called as "png FILE", it shows the
 * window just long enough to lay the charts out, draws each chart into its own tile of one bitmap
 * and saves it as PNG. Otherwise the window runs until closed. Each builder fills its series from
 * fixed local data.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace Examples
{
    /// <summary>Chart kinds the program does not draw: lines and areas, a scatter line, a polar and a radar area, a funnel, a donut, bubbles, candlesticks and a waterfall (a drag over the lines zooms into the region it lassoes); "png FILE" saves them instead of showing them.</summary>
    internal static class ChartExample
    {
        /// <summary>
        /// Category labels for Lines; the two value arrays there are read by the same index, so
        /// they need at least as many entries.
        /// </summary>
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun" };

        public static int Run(string[] args)
        {
            // The order sets each chart's place in the saved image: chart i goes to column i % 3
            // and row i / 3.
            RadChartView[] charts = { Lines(), Scatter(), Polar(), Radar(), Funnel(), Donut(), Bubbles(), Prices(), Cash() };
            // The window's inside holds the cells whole: each chart with its margin.
            Size size = charts[0].Size, cell = size + charts[0].Margin.Size;
            // Rounds up to whole rows: 9 charts give (9 + 2) / 3 = 3 rows, and 10 would give 4.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = (charts.Length + 2) / 3 };
            foreach (var chart in charts)
            {
                chart.Dock = DockStyle.Fill;
                table.Controls.Add(chart);
            }
            // The client area is one cell per column and row: with 9 charts, three cell widths by
            // three cell heights.
            var form = new Form { Text = "Charts", ClientSize = new Size(cell.Width * table.ColumnCount, cell.Height * table.RowCount) };
            form.Controls.Add(table);
            // Both the word and a file name are required; "png" alone falls through to the
            // interactive window.
            if (args.Length > 1 && args[0] == "png")
            {
                // Showing the form and pumping messages creates and lays out the charts before
                // they are drawn off screen.
                form.Show();
                Application.DoEvents();
                // Tiles use the bare chart size, without margins, so they touch: 1200 by 900 for
                // nine charts of 400 by 300.
                using (var bitmap = new Bitmap(size.Width * table.ColumnCount, size.Height * table.RowCount))
                using (var g = Graphics.FromImage(bitmap))
                {
                    for (int i = 0; i < charts.Length; i++)
                    {
                        using (var one = new Bitmap(size.Width, size.Height))
                        {
                            // Each chart is drawn alone into a bitmap of the tile size, then
                            // copied to its tile; chart 4, for example, lands at x = 400, y = 300.
                            charts[i].DrawToBitmap(one, new Rectangle(Point.Empty, size));
                            g.DrawImage(one, (i % 3) * size.Width, (i / 3) * size.Height);
                        }
                    }
                    bitmap.Save(args[1], ImageFormat.Png);
                }
                // Prints the saved path and returns 0 without entering the message loop.
                Console.WriteLine(args[1]);
                return 0;
            }
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Common settings of every chart; the 400 by 300 size set here also fixes the tile size of
        /// the saved image.
        /// </summary>
        private static RadChartView Chart(string title, ChartAreaType area)
        {
            return new RadChartView { Size = new Size(400, 300), AreaType = area, ShowTitle = true, Title = title, ShowLegend = true };
        }

        private static RadChartView Lines()
        {
            var chart = Chart("Sales and returns", ChartAreaType.Cartesian);
            var sales = new AreaSeries { LegendTitle = "Sales" };
            var returns = new LineSeries { LegendTitle = "Returns", ShowLabels = true };
            double[] s = { 12, 18, 15, 22, 27, 24 }, r = { 2, 3, 5, 4, 6, 3 };
            for (int i = 0; i < Months.Length; i++)
            {
                sales.DataPoints.Add(new CategoricalDataPoint(s[i], Months[i]));
                returns.DataPoints.Add(new CategoricalDataPoint(r[i], Months[i]));
            }
            chart.Series.AddRange(sales, returns);
            chart.ShowGrid = true;
            // A drag over the plot zooms into the region it lassoes.
            chart.Controllers.Add(new LassoZoomController());
            return chart;
        }

        private static RadChartView Scatter()
        {
            var chart = Chart("Size against time", ChartAreaType.Cartesian);
            // Spline draws a curve through the points instead of straight segments.
            var series = new ScatterLineSeries { LegendTitle = "Runs", Spline = true };
            foreach (var (x, y) in new[] { (1.0, 2.0), (2.5, 3.1), (4.0, 5.5), (6.0, 4.2), (8.5, 7.0) })
                series.DataPoints.Add(new ScatterDataPoint(x, y));
            chart.Series.Add(series);
            return chart;
        }

        private static RadChartView Polar()
        {
            var chart = Chart("Wind", ChartAreaType.Polar);
            var series = new PolarAreaSeries { LegendTitle = "Speed" };
            for (int angle = 0; angle < 360; angle += 45)
                series.DataPoints.Add(new PolarDataPoint(3 + Math.Abs(Math.Sin(angle * Math.PI / 180)) * 4, angle));
            chart.Series.Add(series);
            chart.ShowGrid = true;
            return chart;
        }

        private static RadChartView Radar()
        {
            var chart = Chart("Skills", ChartAreaType.Polar);
            var series = new RadarAreaSeries { LegendTitle = "Team" };
            double[] values = { 4, 3, 5, 2, 4 };
            string[] names = { "Design", "Build", "Test", "Docs", "Support" };
            for (int i = 0; i < values.Length; i++)
                series.DataPoints.Add(new CategoricalDataPoint(values[i], names[i]));
            chart.Series.Add(series);
            chart.ShowGrid = true;
            return chart;
        }

        private static RadChartView Bubbles()
        {
            var chart = Chart("Projects", ChartAreaType.Cartesian);
            var series = new BubbleSeries { LegendTitle = "Team size" };
            // Each tuple gives the point's two coordinates and, third, the team figure that the
            // legend title names.
            foreach (var (cost, gain, team) in new[] { (1.5, 1.5, 3.0), (3.5, 3.0, 9.0), (5.0, 4.5, 4.0), (5.5, 1.0, 2.0) })
                series.DataPoints.Add(new BubbleDataPoint(cost, gain, team));
            chart.Series.Add(series);
            chart.ShowGrid = true;
            return chart;
        }

        private static RadChartView Prices()
        {
            var chart = Chart("Prices", ChartAreaType.Cartesian);
            var series = new CandlestickSeries { LegendTitle = "Share" };
            string[] days = { "Mon", "Tue", "Wed", "Thu", "Fri" };
            // Each row holds one day's four prices in the constructor's order. Column 1 is the
            // highest and column 2 the lowest of its row; for example, Mon opens at 10, reaches 14
            // and 8, and closes at 12.
            double[,] prices = { { 10, 14, 8, 12 }, { 12, 15, 11, 11 }, { 11, 13, 9, 13 }, { 13, 17, 12, 16 }, { 16, 16, 12, 13 } };
            for (int i = 0; i < days.Length; i++)
                series.DataPoints.Add(new OhlcDataPoint(prices[i, 0], prices[i, 1], prices[i, 2], prices[i, 3], days[i]));
            chart.Series.Add(series);
            chart.ShowGrid = true;
            return chart;
        }

        private static RadChartView Cash()
        {
            var chart = Chart("Cash", ChartAreaType.Cartesian);
            var series = new WaterfallSeries { LegendTitle = "Balance", ShowLabels = true };
            // The plain points are signed changes: 10 + 5 - 3 = 12 by Mar, and 16 after Apr. The
            // Q1 and Total points carry a 0 value, and each sets a different one of the two flags.
            series.DataPoints.Add(new WaterfallDataPoint(10, false, false, "Jan"));
            series.DataPoints.Add(new WaterfallDataPoint(5, false, false, "Feb"));
            series.DataPoints.Add(new WaterfallDataPoint(-3, false, false, "Mar"));
            series.DataPoints.Add(new WaterfallDataPoint(0, true, false, "Q1"));
            series.DataPoints.Add(new WaterfallDataPoint(4, false, false, "Apr"));
            series.DataPoints.Add(new WaterfallDataPoint(0, false, true, "Total"));
            chart.Series.Add(series);
            return chart;
        }

        private static RadChartView Funnel()
        {
            var chart = Chart("Orders", ChartAreaType.Funnel);
            var series = new FunnelSeries { ShowLabels = true };
            series.DataPoints.Add(new FunnelDataPoint(120, "Visits"));
            series.DataPoints.Add(new FunnelDataPoint(60, "Carts"));
            series.DataPoints.Add(new FunnelDataPoint(25, "Orders"));
            chart.Series.Add(series);
            return chart;
        }

        private static RadChartView Donut()
        {
            var chart = Chart("Shares", ChartAreaType.Pie);
            // P0 shows a fraction as a whole percentage, so a label value of 0.5 reads 50%.
            var series = new DonutSeries { ShowLabels = true, LabelFormat = "{0:P0}" };
            series.DataPoints.Add(new PieDataPoint(5, "North"));
            series.DataPoints.Add(new PieDataPoint(3, "South"));
            series.DataPoints.Add(new PieDataPoint(2, "West"));
            chart.Series.Add(series);
            return chart;
        }
    }
}
