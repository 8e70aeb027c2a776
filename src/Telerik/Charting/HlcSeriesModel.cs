/*
 * Lays out high-low-close points on a vertical axis only. ArrangeOverride sets each point's slot
 * from its categorical position and length and its normalized high and low. It also stores the
 * close as a pixel offset from the slot top. ApplyLayoutRounding then uses
 * HlcSeriesRoundLayoutContext to move the slot's top, bottom and close onto the centre of an axis
 * tick's grid line when the value sits on that tick. The rounding changes layoutSlot in place, so
 * it relies on the slots already being arranged.
 */
using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    internal class HlcSeriesModel : SeriesModelWithAxes<HlcDataPoint>
    {
        internal override AxisPlotMode DefaultPlotMode
        {
            get
            {
                return AxisPlotMode.OnTicksPadded;
            }
        }

        internal override void ApplyLayoutRounding()
        {
            foreach (HlcDataPoint point in this.DataPointsInternal)
            {
                HlcSeriesRoundLayoutContext.SnapPointToGrid(point);
            }
        }

        internal override RadRect ArrangeOverride(RadRect plotAreaRect)
        {
            // The plot direction is read from the axis property key and defaults to vertical; a
            // horizontal direction throws NotSupportedException.
            AxisPlotDirection dimension = this.GetTypedValue<AxisPlotDirection>(AxisModel.PlotDirectionPropertyKey, AxisPlotDirection.Vertical);
            if (dimension == AxisPlotDirection.Horizontal)
            {
                throw new NotSupportedException("Horizontal HLC series are not supported.");
            }

            // Positions are computed against the zoomed rect, and that rect is what gets returned.
            plotAreaRect = this.GetZoomedRect(plotAreaRect);

            double x = 0, y = 0, width = 0, height = 0;
            foreach (HlcDataPoint point in this.DataPoints)
            {
                // Points outside the plot range, or missing either plot, are skipped and keep
                // their previous slot.
                if (!point.IsInPlotRange || point.categoricalPlot == null || point.numericalPlot == null)
                {
                    continue;
                }

                // Position and length are fractions of the width: position 0.25 and length 0.1 on
                // a 400-wide area give x 100 and width 40.
                x = plotAreaRect.X + point.categoricalPlot.Position * plotAreaRect.Width;
                width = point.categoricalPlot.Length * plotAreaRect.Width;
                height = Math.Abs(point.numericalPlot.NormalizedHigh - point.numericalPlot.NormalizedLow) * plotAreaRect.Height;
                // Normalized 1 is the top, so the slot starts at the higher of the high and low
                // values: high 0.8 on a 200-pixel plot at Y 0 gives y 40.
                y = plotAreaRect.Y + (1 - Math.Max(point.numericalPlot.NormalizedHigh, point.numericalPlot.NormalizedLow)) * plotAreaRect.Height;
                // The close is stored as an offset from the slot top, truncated to int:
                // RelativeClose 1 gives 0, and 0.25 in a 40-pixel slot gives 30.
                point.numericalPlot.PhysicalClose = (int)((1 - point.numericalPlot.RelativeClose) * height);
                point.Arrange(new RadRect(x, y, width, height), true);
            }

            return plotAreaRect;
        }

        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            if (child is HlcDataPoint)
            {
                return ModifyChildrenResult.Accept;
            }

            return base.CanAddChild(child);
        }
    }

    internal static class HlcSeriesRoundLayoutContext
    {
        public static void SnapPointToGrid(HlcDataPoint point)
        {
            if (point.numericalPlot == null)
            {
                return;
            }

            // Snapping is skipped when there is no presenter or when the presenter's second axis
            // is hidden. The presenter is cast to CartesianSeries.
            if (point.Presenter == null || !((CartesianSeries)point.Presenter).Axes[1].IsVisible)
            {
                return;
            }

            // High is snapped first because it moves Y. Low then fixes the bottom against the new
            // Y, and close is measured from the final top.
            SnapToHighGridLine(point);
            SnapToLowGridLine(point);
            SnapToCloseGridLine(point);
        }

        private static void SnapToHighGridLine(HlcDataPoint point)
        {
            // Index -1, or one past the tick list, means there is no tick to snap to.
            if (point.numericalPlot.SnapTickIndex == -1 || point.numericalPlot.SnapTickIndex >= point.numericalPlot.Axis.ticks.Count)
            {
                return;
            }

            AxisTickModel tick = point.numericalPlot.Axis.ticks[point.numericalPlot.SnapTickIndex];
            // Only a high that lies on the tick's value is snapped.
            if (!(RadMath.AreClose(point.numericalPlot.NormalizedHigh, tick.normalizedValue)))
            {
                return;
            }

            RadRect tickRect = tick.layoutSlot;
            // The grid line is at the tick top plus its half-height truncated: tick Y 40 and
            // height 3 give 41.
            double gridLineY = tickRect.Y + (int)(tickRect.Height / 2.0);
            // Moving Y by delta and growing Height by the same amount keeps the bottom edge fixed,
            // and a negative height is clamped to 0.
            double delta = point.layoutSlot.Y - gridLineY;
            point.layoutSlot.Y -= delta;
            point.layoutSlot.Height += delta;
            if (point.layoutSlot.Height < 0)
            {
                point.layoutSlot.Height = 0;
            }
        }

        private static void SnapToLowGridLine(HlcDataPoint point)
        {
            if (point.numericalPlot.SnapBaseTickIndex == -1 || point.numericalPlot.SnapBaseTickIndex >= point.numericalPlot.Axis.ticks.Count)
            {
                return;
            }

            AxisTickModel tick = point.numericalPlot.Axis.ticks[point.numericalPlot.SnapBaseTickIndex];
            if (!(RadMath.AreClose(point.numericalPlot.NormalizedLow, tick.normalizedValue)))
            {
                return;
            }

            RadRect tickRect = tick.layoutSlot;
            double gridLineY = tickRect.Y + (int)(tickRect.Height / 2.0);
            // Only the height changes, so the top stays put while the bottom lands on the grid
            // line.
            double delta = gridLineY - point.layoutSlot.Bottom;
            point.layoutSlot.Height += delta;
            if (point.layoutSlot.Height < 0)
            {
                point.layoutSlot.Height = 0;
            }
        }

        private static void SnapToCloseGridLine(HlcDataPoint point)
        {
            if (point.numericalPlot.SnapCloseTickIndex == -1 || point.numericalPlot.SnapCloseTickIndex >= point.numericalPlot.Axis.ticks.Count)
            {
                return;
            }

            AxisTickModel tick = point.numericalPlot.Axis.ticks[point.numericalPlot.SnapCloseTickIndex];
            if (!(RadMath.AreClose(point.numericalPlot.NormalizedClose, tick.normalizedValue)))
            {
                return;
            }

            RadRect tickRect = tick.layoutSlot;
            double gridLineY = tickRect.Y + (int)(tickRect.Height / 2.0);

            // The close offset is measured from the top that SnapToHighGridLine may already have
            // moved.
            point.numericalPlot.PhysicalClose = gridLineY - point.layoutSlot.Y;
        }
    }
}
