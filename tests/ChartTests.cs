/*
 * Tests the Telerik chart view's layout and painting, and the two dashboard forms that chart
 * MMain's counters. Each chart test builds a RadChartView, adds series and points, and draws it to
 * a bitmap with Draw so that layout runs. It then checks layout slots, axis ranges, labels,
 * legends or painted pixels against numbers worked out from the data. The dashboard tests run
 * inside a CounterScope, which saves MMain's writable static fields and restores them on dispose,
 * so counters set for one test do not reach the next. They set counters, show FrmResultSummary or
 * FrmResultSummaryReplacement, pump messages with Application.DoEvents, and then read the charts
 * and labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Telerik.Charting;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The chart view: the layout its bars, pies and labels rest on, drawn as the dashboards draw them.</summary>
    public class ChartTests
    {
        /// <summary>Draws the chart the way a form paints it, which lays it out.</summary>
        private static Bitmap Draw(RadChartView chart)
        {
            // The bitmap takes the chart's own size. The caller owns it and disposes it, which the
            // tests do through using or Dispose even when they never look at the pixels.
            var bitmap = new Bitmap(chart.Width, chart.Height);
            // Painting into the bitmap makes the chart measure and arrange itself, so the layout
            // slots, axis ranges and label positions read after this call are the ones a shown
            // form would use.
            chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
            return bitmap;
        }

        /// <summary>
        /// Builds a 400 by 300 chart with one bar series whose points are named C0, C1 and so on,
        /// so category i holds values[i]; the tests read the categorical axis at Axes[0] and the
        /// linear value axis at Axes[1].
        /// </summary>
        private static RadChartView BarChart(params double[] values)
        {
            var chart = new RadChartView { Size = new Size(400, 300) };
            var series = new BarSeries();
            for (int i = 0; i < values.Length; i++)
                series.DataPoints.Add(new CategoricalDataPoint(values[i], "C" + i));
            chart.Series.Add(series);
            return chart;
        }

        [Fact]
        public void BarsStandInTheirCategoriesWithHeightsFromTheirValues()
        {
            // Values 10, 25 and 5 give a value axis from 0 to the largest value, 25, so the bar
            // heights relate as the values do: 25/10 = 2.5 and 5/10 = 0.5.
            using (var chart = BarChart(10, 25, 5))
            using (Draw(chart))
            {
                // LayoutSlot is each bar's rectangle in chart coordinates after layout; the
                // comparisons below allow three decimal places.
                var points = chart.Series[0].DataPoints.Cast<CategoricalDataPoint>().Select(p => p.LayoutSlot).ToArray();
                var axis = (LinearAxis)chart.Axes[1];
                Assert.Equal(0, axis.ActualRange.Minimum);
                Assert.Equal(25, axis.ActualRange.Maximum);
                // Heights go with the values against the 0..25 range, from one base line.
                Assert.Equal(2.5, points[1].Height / points[0].Height, 3);
                Assert.Equal(0.5, points[2].Height / points[0].Height, 3);
                Assert.Equal(points[0].Bottom, points[1].Bottom, 3);
                // The tallest bar reaches the top of the plot, the base line is its bottom.
                RadRect plot = chart.Area.AreaModel.PlotArea.LayoutSlot;
                Assert.Equal(plot.Y, points[1].Y, 3);
                Assert.Equal(plot.Bottom, points[1].Bottom, 3);
                // Each bar is centred in its third of the plot, under its category label.
                var labels = chart.Axes[0].Model.Labels;
                for (int i = 0; i < 3; i++)
                {
                    // Three categories get a third of the plot width each, and bar i is centred at
                    // (i + 0.5)/3 of it, so the middle bar sits at half the width.
                    Assert.Equal(plot.X + plot.Width * (i + 0.5) / 3, points[i].Center.X, 3);
                    Assert.Equal(labels[i].LayoutSlot.Center.X, points[i].Center.X, 3);
                    Assert.Equal("C" + i, labels[i].Content);
                }
                // Ticks of the value axis every 5, the first at the base line.
                var ticks = axis.Model.Ticks;
                // For the 0..25 range the axis steps by 5, which gives six ticks, and the first
                // tick lies on the plot's bottom edge where the bars start.
                Assert.Equal(new double[] { 0, 5, 10, 15, 20, 25 }, ticks.Select(t => t.Value).ToArray());
                Assert.Equal(plot.Bottom, ticks[0].LayoutSlot.Y, 3);
            }
        }

        [Fact]
        public void NegativeValuesHangFromTheZeroLine()
        {
            // Values -10 and 30 put zero inside the range. The negative bar's top and the positive
            // bar's bottom share the zero line, and 30/10 gives the height ratio of 3.
            using (var chart = BarChart(-10, 30))
            using (Draw(chart))
            {
                var axis = (LinearAxis)chart.Axes[1];
                // Only a bound is checked here, since the axis may round its minimum further down
                // than -10.
                Assert.True(axis.ActualRange.Minimum <= -10);
                var down = chart.Series[0].DataPoints[0].LayoutSlot;
                var up = chart.Series[0].DataPoints[1].LayoutSlot;
                Assert.Equal(down.Y, up.Bottom, 3);
                Assert.Equal(3, up.Height / down.Height, 3);
            }
        }

        [Fact]
        public void TwoBarSeriesShareEachCategorySideBySide()
        {
            // The second series is added before the first drawing so both are laid out together;
            // in each category their bars share the slot width equally and stand side by side, the
            // first series on the left.
            using (var chart = BarChart(10, 20))
            {
                var second = new BarSeries();
                second.DataPoints.Add(new CategoricalDataPoint(5, "C0"));
                second.DataPoints.Add(new CategoricalDataPoint(20, "C1"));
                chart.Series.Add(second);
                using (Draw(chart))
                {
                    var a = chart.Series[0].DataPoints[0].LayoutSlot;
                    var b = chart.Series[1].DataPoints[0].LayoutSlot;
                    Assert.Equal(a.Width, b.Width, 3);
                    Assert.Equal(a.Right, b.X, 3);
                    // In category C0 the first series holds 10 and the second 5, so the first bar
                    // is twice as tall.
                    Assert.Equal(2, a.Height / b.Height, 3);
                }
            }
        }

        /// <summary>
        /// Stack puts the upper series on the lower one, so the axis reaches the sum 2 + 6 = 8;
        /// Stack100 scales each category's stack to percent, so the axis ends at 100. In both modes
        /// the upper bar is three times the lower, 6 against 2, and reaches the plot's top.
        /// </summary>
        [Theory]
        [InlineData(ChartSeriesCombineMode.Stack, 8)]
        [InlineData(ChartSeriesCombineMode.Stack100, 100)]
        public void StackedBarsStartWhereTheOneBelowEnds(ChartSeriesCombineMode mode, double top)
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                var lower = new BarSeries { CombineMode = mode };
                var upper = new BarSeries { CombineMode = mode };
                lower.DataPoints.Add(new CategoricalDataPoint(2, "a"));
                upper.DataPoints.Add(new CategoricalDataPoint(6, "a"));
                chart.Series.AddRange(lower, upper);
                using (Draw(chart))
                {
                    RadRect low = lower.DataPoints[0].LayoutSlot, high = upper.DataPoints[0].LayoutSlot;
                    Assert.Equal(top, ((LinearAxis)chart.Axes[1]).ActualRange.Maximum);
                    Assert.Equal(low.Y, high.Bottom, 3);
                    Assert.Equal(low.X, high.X, 3);
                    Assert.Equal(3, high.Height / low.Height, 3);
                    Assert.Equal(chart.Area.AreaModel.PlotArea.LayoutSlot.Y, high.Y, 3);
                }
            }
        }

        [Fact]
        public void PieSlicesTakeAnglesFromTheirValuesAndLabelsTheirShare()
        {
            // Slices of 1, 3 and 0 out of a total of 4 take 360 * 1/4 = 90, 360 * 3/4 = 270 and 0
            // degrees, each starting where the one before ends.
            using (var chart = new RadChartView { Size = new Size(400, 300), AreaType = ChartAreaType.Pie })
            {
                var pie = new PieSeries { ShowLabels = true, LabelFormat = "{0:P2}" };
                pie.DataPoints.Add(new PieDataPoint(1, "one"));
                pie.DataPoints.Add(new PieDataPoint(3, "three"));
                pie.DataPoints.Add(new PieDataPoint(0, "none"));
                chart.Series.Add(pie);
                string formatted = null;
                // The handler keeps the text the chart gives the first slice's label, which under
                // the "{0:P2}" format is its share, 0.25, written as a percentage in the current
                // culture.
                chart.LabelFormatting += (sender, e) => { if (e.LabelElement.DataPoint == pie.DataPoints[0]) formatted = e.LabelElement.Text; };
                using (Draw(chart))
                {
                    var points = pie.DataPoints.Cast<PieDataPoint>().ToArray();
                    Assert.Equal(90, points[0].SweepAngle, 6);
                    Assert.Equal(270, points[1].SweepAngle, 6);
                    Assert.Equal(0, points[2].SweepAngle, 6);
                    Assert.Equal(points[0].StartAngle + points[0].SweepAngle, points[1].StartAngle, 6);
                    Assert.Equal(string.Format(CultureInfo.CurrentCulture, "{0:P2}", 0.25), formatted);
                    // The pie is a square in the middle of the view, with room left round it for the labels.
                    RadRect slot = pie.Model.LayoutSlot;
                    // The pie's slot is square and narrower than 280 of the view's 300 pixels of
                    // height, so room is left around it for the labels.
                    Assert.Equal(slot.Width, slot.Height, 3);
                    Assert.True(slot.Width < 280);
                    // The legend lists the slices by their titles.
                    Assert.Equal(new[] { "one", "three", "none" }, chart.ChartElement.LegendElement.Items.Select(i => i.Title).ToArray());
                }
            }
        }

        [Fact]
        public void BoundBarSeriesReadsItsTableLikeTheDashboard()
        {
            // The table is shaped like the ones the dashboards bind: it is named CreateDate, has a
            // text Period column for the categories and a long Counter column for the values.
            var table = new DataTable("CreateDate");
            table.Columns.Add("Period");
            table.Columns.Add("Counter", typeof(long));
            table.Rows.Add("0-2 weeks", 4L);
            table.Rows.Add("2-4 weeks", 8L);
            var set = new DataSet();
            set.Tables.Add(table);
            using (var chart = new RadChartView { Size = new Size(400, 300), AreaDesign = new CartesianArea(), DataSource = set })
            {
                // The constructor takes the value member first and the category member second, and
                // DataMember picks the table inside the bound set by its name.
                var series = new BarSeries("Counter", "Period") { DataMember = "CreateDate", ShowLabels = true };
                chart.Series.AddRange(new BarSeries[] { series });
                // The set is disposed right after the series is bound; the checks below show that
                // the points still carry the table's rows when the chart is drawn afterward.
                set.Dispose();
                Assert.IsType<CategoricalAxis>(chart.Axes[0]);
                Assert.IsType<LinearAxis>(chart.Axes[1]);
                using (Draw(chart))
                {
                    var points = series.DataPoints.Cast<CategoricalDataPoint>().ToArray();
                    Assert.Equal(new object[] { "0-2 weeks", "2-4 weeks" }, points.Select(p => p.Category).ToArray());
                    Assert.Equal(new double?[] { 4, 8 }, points.Select(p => p.Value).ToArray());
                    // Counters 4 and 8 make the second bar twice the height of the first.
                    Assert.Equal(2, points[1].LayoutSlot.Height / points[0].LayoutSlot.Height, 3);
                }
            }
        }

        [Fact]
        public void InverseHorizontalBarsDrawTheLineToTheFarEdgeOfTheLabel()
        {
            // Horizontal orientation lays the bars sideways, and inverting the series' horizontal
            // axis flips the direction that axis runs.
            using (var chart = new RadChartView { Size = new Size(400, 300), AreaDesign = new CartesianArea { Orientation = Orientation.Horizontal } })
            {
                var series = new BarSeries { ShowLabels = true, DrawLinesToLabels = true, LinesToLabelsColor = Color.Red };
                series.DataPoints.Add(new CategoricalDataPoint(10, "A"));
                chart.Series.Add(series);
                series.HorizontalAxis.IsInverse = true;
                // The label's left side is named; on an inverse axis the line ends on its right edge, past the text.
                chart.LabelFormatting += (sender, e) => { e.LabelElement.LineSide = LineSide.Left; e.LabelElement.Padding = new Padding(0, 0, 20, 0); e.LabelElement.BackColor = Color.Transparent; };
                using (var bitmap = Draw(chart))
                {
                    // The single data point's element holds one label element, and that label's
                    // layout slot is where it was drawn.
                    RadRect label = series.Children.Cast<DataPointElement>().Single().Children.OfType<LabelElement>().Single().GetLayoutSlot();
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel((int)label.Right - 3, (int)label.Center.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void PaletteColoursTheSlicesInTurn()
        {
            using (var chart = new RadChartView { Size = new Size(300, 300), AreaType = ChartAreaType.Pie })
            {
                // Summer is one of the palettes that come with the chart; its global entries give
                // fill colours in order, and the test expects slice 0 and slice 1 to take entries
                // 0 and 1.
                chart.View.Palette = KnownPalette.Summer;
                var pie = new PieSeries();
                pie.DataPoints.Add(new PieDataPoint(1));
                pie.DataPoints.Add(new PieDataPoint(1));
                chart.Series.Add(pie);
                using (var bitmap = Draw(chart))
                {
                    var elements = pie.Children.Cast<DataPointElement>().ToArray();
                    Assert.Equal(KnownPalette.Summer.GlobalEntries[0].Fill.ToArgb(), elements[0].BackColor.ToArgb());
                    Assert.Equal(KnownPalette.Summer.GlobalEntries[1].Fill.ToArgb(), elements[1].BackColor.ToArgb());
                    // The first slice (from 3 o'clock clockwise) lies below the centre, the second above it.
                    RadRect slot = pie.Model.LayoutSlot;
                    var center = slot.Center;
                    // Two equal slices split the pie into halves, so a sample a quarter of the
                    // slot's height below the centre lands in the first slice and one above it
                    // lands in the second.
                    Color below = bitmap.GetPixel((int)center.X, (int)(center.Y + slot.Height / 4));
                    Color above = bitmap.GetPixel((int)center.X, (int)(center.Y - slot.Height / 4));
                    Assert.Equal(elements[0].BackColor.ToArgb(), below.ToArgb());
                    Assert.Equal(elements[1].BackColor.ToArgb(), above.ToArgb());
                }
            }
        }

        [Fact]
        public void BubblesAreDrawnAtTheirPointsSizedByTheirValues()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                var bubbles = new BubbleSeries();
                // Each bubble point is (x, y, size). Sizes 1, 4 and 9 give widths and heights in
                // the same ratios, so a bubble's diameter follows its size value directly.
                bubbles.DataPoints.Add(new BubbleDataPoint(1, 1, 1));
                bubbles.DataPoints.Add(new BubbleDataPoint(2, 2, 4));
                bubbles.DataPoints.Add(new BubbleDataPoint(3, 3, 9));
                chart.Series.Add(bubbles);
                using (var bitmap = Draw(chart))
                {
                    var slots = bubbles.DataPoints.Select(p => p.LayoutSlot).ToArray();
                    Assert.Equal(4, slots[1].Width / slots[0].Width, 3);
                    Assert.Equal(9, slots[2].Height / slots[0].Height, 3);
                    // The middle bubble is centred on (2, 2) of the 0..3 axes and painted in the series' colour.
                    RadRect plot = chart.Area.AreaModel.PlotArea.LayoutSlot;
                    Assert.Equal(3, ((LinearAxis)chart.Axes[0]).ActualRange.Maximum);
                    // With the x axis running 0..3, x = 2 lies two thirds across the plot. y = 2
                    // lies two thirds up, measured from the bottom because screen y grows
                    // downward.
                    Assert.Equal(plot.X + plot.Width * 2 / 3, slots[1].Center.X, 3);
                    Assert.Equal(plot.Bottom - plot.Height * 2 / 3, slots[1].Center.Y, 3);
                    var element = (DataPointElement)bubbles.Children[1];
                    // The pixel at the middle bubble's centre has its element's back colour, which
                    // shows that the fill is painted at the laid-out spot.
                    Assert.Equal(element.BackColor.ToArgb(), bitmap.GetPixel((int)slots[1].Center.X, (int)slots[1].Center.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void FinancialBarsStandOverTheirCategoriesOnAHorizontalCategoryAxis()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                // Each point gives open, high, low, close and a category; with no axes set, the
                // test expects a categorical first axis across the bottom and a linear value axis.
                var prices = new OhlcSeries();
                prices.DataPoints.Add(new OhlcDataPoint(10, 14, 8, 12, "D1"));
                prices.DataPoints.Add(new OhlcDataPoint(12, 15, 11, 11, "D2"));
                prices.DataPoints.Add(new OhlcDataPoint(11, 13, 9, 13, "D3"));
                chart.Series.Add(prices);
                using (Draw(chart))
                {
                    Assert.Equal(2, chart.Axes.Count);
                    Assert.IsAssignableFrom<CategoricalAxis>(chart.Axes[0]);
                    Assert.Equal(AxisType.First, chart.Axes[0].AxisType);
                    Assert.IsType<LinearAxis>(chart.Axes[1]);
                    var labels = chart.Axes[0].Model.Labels;
                    Assert.Equal(new[] { "D1", "D2", "D3" }, labels.Select(l => l.Content.ToString()).ToArray());
                    // Each price bar must be centred on its category label.
                    for (int i = 0; i < 3; i++)
                        Assert.Equal(labels[i].LayoutSlot.Center.X, prices.DataPoints[i].LayoutSlot.Center.X, 3);
                }
            }
        }

        [Fact]
        public void WaterfallBarsAreJoinedAtTheRunningTotalsWhichItsSumsShow()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                // ShowLabels makes each bar's label text pass through LabelFormatting, where the
                // handler below collects it.
                var steps = new WaterfallSeries { ShowLabels = true };
                steps.DataPoints.Add(new WaterfallDataPoint(10, false, false, "a"));
                steps.DataPoints.Add(new WaterfallDataPoint(5, false, false, "b"));
                steps.DataPoints.Add(new WaterfallDataPoint(-3, false, false, "c"));
                // The point named sum carries a true first flag and shows the running total 10 + 5
                // - 3 = 12 in place of its 0. The point named total carries a true second flag and
                // shows 12 + 4 = 16.
                steps.DataPoints.Add(new WaterfallDataPoint(0, true, false, "sum"));
                steps.DataPoints.Add(new WaterfallDataPoint(4, false, false, "d"));
                steps.DataPoints.Add(new WaterfallDataPoint(0, false, true, "total"));
                chart.Series.Add(steps);
                var labels = new Dictionary<object, string>();
                // Labels are stored by category so they can be read back in the order of the
                // steps.
                chart.LabelFormatting += (sender, e) => labels[((CategoricalDataPoint)e.LabelElement.DataPoint).Category] = e.LabelElement.Text;
                using (var bitmap = Draw(chart))
                {
                    Assert.Equal(new[] { "10", "5", "-3", "12", "4", "16" }, new[] { "a", "b", "c", "sum", "d", "total" }.Select(c => labels[c]).ToArray());
                    // In the gap between two bars a line runs at the running total: 15 after b, 12 after c (into the sum's top).
                    var slots = steps.DataPoints.Select(p => p.LayoutSlot).ToArray();
                    // The helper samples the pixel halfway across the gap between bar i and bar
                    // i+1, one pixel below the rounded y it is given.
                    Func<int, double, Color> between = (i, y) => bitmap.GetPixel((int)((slots[i].Right + slots[i + 1].X) / 2), (int)Math.Round(y) + 1);
                    // After b the running total is 15, the top of bar b. After c it is 12, the
                    // bottom of c's downward bar, which is also where the sum bar's top stands.
                    Assert.Equal(steps.ConnectionColor.ToArgb(), between(1, slots[1].Y).ToArgb());
                    Assert.Equal(steps.ConnectionColor.ToArgb(), between(2, slots[2].Bottom).ToArgb());
                    Assert.Equal(slots[2].Bottom, slots[3].Y, 3);
                }
            }
        }

        [Fact]
        public void LassoZoomShowsTheLassoedRegionOnTheAxesGridAndSeries()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300), ShowGrid = true })
            {
                // Values i*i for c0..c9 run from 0 to 81, and the value axis ends at 100.
                var line = new LineSeries { ShowLabels = true };
                for (int i = 0; i < 10; i++)
                    line.DataPoints.Add(new CategoricalDataPoint(i * i, "c" + i));
                chart.Series.Add(line);
                // The lasso controller turns a left-button drag over the plot into a zoom and pan
                // onto the dragged rectangle, as the assertion after the drag checks.
                chart.Controllers.Add(new LassoZoomController());
                Draw(chart).Dispose();
                // A drag from c2 at 65 to c5 at 15 (the values axis runs 0..100).
                RadRect plot = chart.Area.AreaModel.PlotArea.LayoutSlot;
                // Mouse positions are given in control coordinates: the chart element's location
                // inside the control is added to the plot coordinates.
                Point origin = chart.ChartElement.Wrapper.LocationToControl();
                // x is 5 pixels left of the point for indexes below 5 and 5 pixels right of it
                // otherwise, so the rectangle just takes in c2 and c5. y maps a value v to
                // plot.Bottom less v/100 of the plot height.
                Func<int, double, MouseEventArgs> at = (i, value) => new MouseEventArgs(MouseButtons.Left, 1,
                    origin.X + (int)line.DataPoints[i].LayoutSlot.X + (i < 5 ? -5 : 5), origin.Y + (int)(plot.Bottom - value / 100 * plot.Height), 0);
                // The drag goes down at c2 and 65, moves to c5 and 15 and is released there,
                // routed through the wrapper as a real mouse would be.
                chart.ChartElement.Wrapper.RouteMouseDown(at(2, 65));
                chart.ChartElement.Wrapper.RouteMouseMove(at(5, 15));
                chart.ChartElement.Wrapper.RouteMouseUp(at(5, 15));
                // A zoom width above 2 and a negative plot origin show that the view now holds an
                // enlarged part of the plot, shifted left.
                Assert.True(chart.View.ZoomWidth > 2 && chart.View.PlotOriginX < 0);
                Draw(chart).Dispose();
                // Labels outside the zoomed view stay among the children, so only those with
                // IsVisible set are counted.
                Func<Axis, AxisLabelElement[]> shown = axis => axis.Children.OfType<AxisLabelElement>().Where(l => l.IsVisible).ToArray();
                var categories = shown(chart.Axes[0]);
                var values = shown(chart.Axes[1]);
                Assert.Equal(new[] { "c2", "c3", "c4", "c5" }, categories.Select(l => l.Text).ToArray());
                // Between 15 and 65 only the step-20 value labels 20, 40 and 60 remain shown.
                Assert.Equal(new[] { "20", "40", "60" }, values.Select(l => l.Text).ToArray());
                // Only the points inside the region keep their labels.
                var pointLabels = line.Children.Cast<DataPointElement>().SelectMany(p => p.Children.OfType<LabelElement>());
                // c2 and c3 hold 4 and 9, below the lower edge of 15, and c6 onward lie right of
                // c5, so only the point labels of c4 (16) and c5 (25) stay visible.
                Assert.Equal(new[] { "16", "25" }, pointLabels.Where(l => l.IsVisible).Select(l => l.Text).ToArray());
                // The points stand at their labels, zoomed alike (the pan is added to both when drawn): c5 (25) a quarter up from 20 to 40.
                RadRect c5 = line.DataPoints[5].LayoutSlot;
                // The point's slot and the axis label's slot are both in coordinates without the
                // pan, so they compare directly.
                Assert.Equal(categories[3].GetLayoutSlot().Center.X, c5.X, 3);
                double y20 = values[0].GetLayoutSlot().Center.Y, y40 = values[1].GetLayoutSlot().Center.Y;
                // 25 sits a quarter of the way from 20 to 40, so c5's y is y20 plus a quarter of
                // the distance to y40.
                Assert.Equal(y20 + (y40 - y20) / 4, c5.Y, 3);
                // The grid holds a line through each value label where it is drawn.
                var grid = ((CartesianChartAreaModel)chart.Area.AreaModel).Grid;
                // Grid lines are stored with the pan applied, so each value label's centre is
                // shifted by PlotOriginY before it is matched to a line within one pixel.
                foreach (var label in values)
                    Assert.Contains(grid.yLines, l => Math.Abs(l.Point1.Y - (label.GetLayoutSlot().Center.Y + chart.View.PlotOriginY)) < 1);
            }
        }

        [Fact]
        public void EveryKindOfSeriesIsLaidOutInItsArea()
        {
            // Each entry pairs an area type with a fresh series and two points of the kind that
            // series takes; polar, funnel and pie series are placed in their own area types.
            var kinds = new (ChartAreaType, ChartSeries, DataPoint[])[]
            {
                (ChartAreaType.Cartesian, new LineSeries(), new DataPoint[] { new CategoricalDataPoint(3, "a"), new CategoricalDataPoint(7, "b") }),
                (ChartAreaType.Cartesian, new AreaSeries(), new DataPoint[] { new CategoricalDataPoint(3, "a"), new CategoricalDataPoint(7, "b") }),
                (ChartAreaType.Cartesian, new SteplineSeries(), new DataPoint[] { new CategoricalDataPoint(3, "a"), new CategoricalDataPoint(7, "b") }),
                (ChartAreaType.Cartesian, new ScatterLineSeries(), new DataPoint[] { new ScatterDataPoint(1, 2), new ScatterDataPoint(4, 6) }),
                (ChartAreaType.Cartesian, new RangeSeries(), new DataPoint[] { new RangeDataPoint(5, 2, "a"), new RangeDataPoint(7, 3, "b") }),
                (ChartAreaType.Cartesian, new HlcSeries(), new DataPoint[] { new HlcDataPoint(5, 2, 3, "a"), new HlcDataPoint(7, 3, 6, "b") }),
                (ChartAreaType.Cartesian, new WaterfallSeries(), new DataPoint[] { new WaterfallDataPoint(5, false, false, "a"), new WaterfallDataPoint(-2, false, false, "b") }),
                (ChartAreaType.Polar, new PolarLineSeries(), new DataPoint[] { new PolarDataPoint(3, 0), new PolarDataPoint(5, 90) }),
                (ChartAreaType.Polar, new RadarLineSeries(), new DataPoint[] { new CategoricalDataPoint(3, "a"), new CategoricalDataPoint(5, "b") }),
                (ChartAreaType.Funnel, new FunnelSeries(), new DataPoint[] { new FunnelDataPoint(50, "a"), new FunnelDataPoint(20, "b") }),
                (ChartAreaType.Pie, new DonutSeries(), new DataPoint[] { new PieDataPoint(1), new PieDataPoint(2) }),
            };
            foreach (var (areaType, series, points) in kinds)
            {
                using (var chart = new RadChartView { Size = new Size(300, 200), AreaType = areaType })
                {
                    foreach (var point in points)
                        series.DataPoints.Add(point);
                    chart.Series.Add(series);
                    using (Draw(chart))
                    {
                        // Every point's slot centre must fall inside the 300 by 200 control, and
                        // the series' type name is the failure message.
                        var area = new RectangleF(0, 0, 300, 200);
                        foreach (var point in points)
                            Assert.True(area.Contains((float)point.LayoutSlot.Center.X, (float)point.LayoutSlot.Center.Y), series.GetType().Name);
                    }
                    // Series that are PieSeries skip the check that their two points got different
                    // slots.
                    if (!(series is PieSeries))
                        Assert.NotEqual(points[0].LayoutSlot, points[1].LayoutSlot);
                }
            }
        }
    
        /// <summary>Sets MMain's fields for a test and puts them back after it.</summary>
        private sealed class CounterScope : IDisposable
        {
            /// <summary>
            /// The value of each captured field, taken when the scope is created.
            /// </summary>
            private readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();

            /// <summary>
            /// Captures every static field of MMain, public or private, that is neither readonly
            /// nor const, so counters, settings and private state such as the cached log file path
            /// all come back when the test ends.
            /// </summary>
            public CounterScope()
            {
                foreach (var field in typeof(MMain).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral))
                    this.saved[field] = field.GetValue(null);
            }

            /// <summary>
            /// Writes each captured value back, undoing whatever the test or the forms it opened
            /// changed.
            /// </summary>
            public void Dispose()
            {
                foreach (var pair in this.saved)
                    pair.Key.SetValue(null, pair.Value);
            }
        }

        /// <summary>
        /// The points of a pie chart's first series, in the order they were added.
        /// </summary>
        private static PieDataPoint[] Slices(RadChartView chart) => chart.Series[0].DataPoints.Cast<PieDataPoint>().ToArray();

        [Fact]
        public void ScanDashboardChartsTheScanCounters()
        {
            using (new CounterScope())
            {
                // Ten documents found, two of them bad, give the total/error pie slices of 8 and
                // 2, which is 288 and 72 degrees.
                MMain.TotalDocumentsFound = 10;
                MMain.BadFilesCounter = 2;
                MMain.ExcelCounter = 6;
                MMain.WordCounter = 2;
                MMain.ExcelHyperlinksCounter = 3;
                MMain.WordOLECounter = 1;
                // FileSize 2 makes the dashboard chart sizes in kilobytes, so 3 * 1024 and 1024
                // bytes appear as 3 and 1.
                MMain.FileSize = 2;
                MMain.ExcelSizeCounter = 3 * 1024;
                MMain.WordSizeCounter = 1024;
                // With DocsAgeStats on, the age charts are filled; 5 documents created within two
                // weeks and 10 within a month give bars in the ratio 2.
                MMain.DocsAgeStats = true;
                MMain.To2WeeksCounterCreated = 5;
                MMain.To1MonthCounterCreated = 10;
                using (var form = new FrmResultSummary())
                {
                    form.Show();
                    // Pumping the message queue lets the form finish loading and filling its
                    // charts before they are read.
                    Application.DoEvents();
                    Assert.Equal(new[] { 8d, 2d }, Slices(form.rcvTotalError).Select(p => p.Value.Value).ToArray());
                    // Angles are rounded to six places because 360 * 0.8 and 360 * 0.2 need not
                    // come out exact in floating point.
                    Assert.Equal(new[] { 288d, 72d }, Slices(form.rcvTotalError).Select(p => Math.Round(p.SweepAngle, 6)).ToArray());
                    Assert.Equal(new[] { "Excel (6)", "Word (2)" }, Slices(form.rcvDocTypes).Select(p => p.LegendTitle).ToArray());
                    Assert.Equal(new[] { 3d, 1d }, Slices(form.rcvLinkTypes).Select(p => p.Value.Value).ToArray());
                    Assert.Equal(new[] { 3d, 1d }, Slices(form.rcvDocsSize).Select(p => p.Value.Value).ToArray());
                    // The age charts are on tabs of their own: the one shown is laid out when it is drawn.
                    Draw(form.rcvCreateDateCounter).Dispose();
                    var bars = form.rcvCreateDateCounter.Series[0].DataPoints.Cast<CategoricalDataPoint>().ToArray();
                    Assert.Equal("0-2 weeks", bars[0].Category);
                    Assert.Equal(2, bars[1].LayoutSlot.Height / bars[0].LayoutSlot.Height, 3);
                    string label = null;
                    // Only the first label text seen is kept, the first slice's share of 0.8,
                    // which prints as 80.00% in a culture such as en-US.
                    form.rcvTotalError.LabelFormatting += (sender, e) => label = label ?? e.LabelElement.Text;
                    Draw(form.rcvTotalError).Dispose();
                    Assert.Equal(string.Format(CultureInfo.CurrentCulture, "{0:P2}", 0.8), label);
                    form.Close();
                }
            }
        }
    
        [Fact]
        public void ScanDashboardTotalSizeTakesInTheShortcuts()
        {
            using (new CounterScope())
            {
                // FileSize 1 keeps sizes in bytes, and 2900 + 4041 + 704 = 7645, so the total must
                // include the shortcut (LNK) size.
                MMain.FileSize = 1;
                MMain.VisioSizeCounter = 2900;
                MMain.TextSizeCounter = 4041;
                MMain.LNKSizeCounter = 704;
                using (var form = new FrmResultSummary())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("Documents size: 7645 bytes", form.lblTotalDocumentSize.Text);
                    form.Close();
                }
            }
        }

        [Theory]
        [InlineData(typeof(FrmResultSummaryReplacement))]
        [InlineData(typeof(FrmResultSummary))]
        public void DashboardOpenedAgainShowsTheSameTime(Type dashboard)
        {
            using (new CounterScope())
            {
                // With DashboardTime 2 the processing time of 5400 is shown in minutes: 5400 / 60
                // = 90.
                MMain.DashboardTime = 2;
                MMain.TotalProcessingTime = "5400";
                // The same dashboard is opened twice over the same counters, and both openings
                // must show 90 minutes.
                for (int open = 0; open < 2; open++)
                    using (var form = (Form)Activator.CreateInstance(dashboard))
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal("Processing time: 90 minutes", form.Controls.Find("lblProcessingTime", true)[0].Text);
                        form.Close();
                    }
            }
        }

        [Fact]
        public void ReplacementDashboardKeepsSizesUnderOneUnit()
        {
            using (new CounterScope())
            {
                // 3 * 1024 bytes is 3 KB, and 300 bytes is 300/1024 = 0.293 KB, which the chart
                // shows rounded to 0.29. The label shows 3.29 in the current culture's number
                // format, as concatenating the double gives it.
                MMain.FileSize = 2;
                MMain.ExcelSizeCounter = 3 * 1024;
                MMain.TextSizeCounter = 300;
                using (var form = new FrmResultSummaryReplacement())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { 3d, 0.29 }, Slices(form.rcvDocsSize).Select(p => p.Value.Value).ToArray());
                    Assert.Equal("Documents size: " + 3.29 + " KBytes", form.lblTotalDocumentSize.Text);
                    form.Close();
                }
            }
        }

        [Fact]
        public void ReplacementDashboardWithNothingCountedShowsItsPlaceholders()
        {
            using (new CounterScope())
            {
                // Every public static int or long of MMain is set to 0, so no counter has anything
                // to chart.
                foreach (var field in typeof(MMain).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral && (f.FieldType == typeof(int) || f.FieldType == typeof(long))))
                    field.SetValue(null, Convert.ChangeType(0, field.FieldType));
                MMain.FileSize = 1;
                using (var form = new FrmResultSummaryReplacement())
                {
                    form.Show();
                    Application.DoEvents();
                    // With nothing counted, the document types chart gets no points at all.
                    Assert.Empty(form.rcvDocTypes.Series[0].DataPoints);
                    Draw(form.rcvDocTypes).Dispose();
                    // The link types chart holds a single placeholder slice instead; it takes no
                    // angle, and its title is the only entry in the legend.
                    var placeholder = Slices(form.rcvLinkTypes).Single();
                    Draw(form.rcvLinkTypes).Dispose();
                    Assert.Equal(0, placeholder.SweepAngle);
                    Assert.Equal(new[] { placeholder.LegendTitle }, form.rcvLinkTypes.ChartElement.LegendElement.Items.Select(i => i.Title).ToArray());
                    form.Close();
                }
            }
        }

        [Fact]
        public void PriceBarsBelowZeroReachFromTheirHighToTheirLow()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                var prices = new HlcSeries();
                // Each point gives high, low, close and a category, all below zero.
                prices.DataPoints.Add(new HlcDataPoint(-2, -6, -4, "a"));
                prices.DataPoints.Add(new HlcDataPoint(-3, -8, -5, "b"));
                chart.Series.Add(prices);
                using (Draw(chart))
                {
                    // The values axis runs -8..0: the bar of "a" spans -2 (a quarter down) to -6.
                    RadRect plot = chart.Area.AreaModel.PlotArea.LayoutSlot;
                    Assert.Equal(-8, ((LinearAxis)chart.Axes[1]).ActualRange.Minimum);
                    RadRect a = prices.DataPoints[0].LayoutSlot;
                    // The top of a's bar is its high, -2, a quarter of the way down the -8..0
                    // plot, and its bottom is its low, -6, three quarters down.
                    Assert.Equal(plot.Y + plot.Height / 4, a.Y, 3);
                    Assert.Equal(plot.Y + plot.Height * 3 / 4, a.Bottom, 3);
                }
            }
        }

        [Fact]
        public void LineWithAHiddenPointStillDrawsTheMarkersAfterIt()
        {
            using (var chart = new RadChartView { Size = new Size(400, 300) })
            {
                // Markers of 8 by 8 pixels make each point's element large enough to sample.
                var line = new LineSeries { PointSize = new SizeF(8, 8) };
                for (int i = 0; i < 5; i++)
                    line.DataPoints.Add(new CategoricalDataPoint(i + 1, "c" + i));
                chart.Series.Add(line);
                ((DataPointElement)line.Children[1]).IsVisible = false;
                // The second point's element was hidden just before drawing. The fourth point's
                // marker must still be painted, as checked at its slot's top-left pixel.
                using (var bitmap = Draw(chart))
                {
                    RadRect slot = line.DataPoints[3].LayoutSlot;
                    Assert.Equal(((DataPointElement)line.Children[3]).BackColor.ToArgb(), bitmap.GetPixel((int)slot.X, (int)slot.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void FunnelPointWithoutAValueTakesNoRoom()
        {
            using (var chart = new RadChartView { Size = new Size(300, 300), AreaType = ChartAreaType.Funnel })
            {
                var funnel = new FunnelSeries();
                // The first point has no value and gets zero height. The values 50 and 30 then
                // divide the funnel's height in that ratio, with b directly above c.
                funnel.DataPoints.Add(new FunnelDataPoint());
                funnel.DataPoints.Add(new FunnelDataPoint(50, "b"));
                funnel.DataPoints.Add(new FunnelDataPoint(30, "c"));
                chart.Series.Add(funnel);
                using (Draw(chart))
                {
                    var slots = funnel.DataPoints.Select(p => p.LayoutSlot).ToArray();
                    Assert.Equal(0, slots[0].Height, 3);
                    Assert.Equal(50.0 / 30, slots[1].Height / slots[2].Height, 3);
                    Assert.Equal(slots[1].Bottom, slots[2].Y, 3);
                }
            }
        }
    }
}
