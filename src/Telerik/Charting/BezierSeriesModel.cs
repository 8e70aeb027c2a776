/*
 * Positions Bezier chart points within the zoomed plot area. For each in-range point, the anchor
 * and its two control points are converted from normalized axis values to pixel coordinates and
 * arranged. The arranged slots of the control points are stored on the point.
 */
namespace Telerik.Charting
{
	/// <summary>
	/// Represents a <see cref="SeriesModel"/> that is used for the <see cref="Telerik.Charting.BezierSeries"/>.
	/// </summary>
    internal class BezierSeriesModel : SeriesModelWithAxes<BezierDataPoint>
    {
        #region Methods

        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            if (child is BezierDataPoint)
            {
                return ModifyChildrenResult.Accept;
            }
            else
            {
                return base.CanAddChild(child);
            }
        }
        
        internal override RadRect ArrangeOverride(RadRect rect)
        {
            // All positions below are computed against the zoomed rectangle, and that same
            // rectangle is what the method returns.
            rect = this.GetZoomedRect(rect);

            double x = 0;
            double y = 0;
            double controlPoint1XValue = 0;
            double controlPoint1YValue = 0;
            double controlPoint2XValue = 0;
            double controlPoint2YValue = 0;


            foreach (BezierDataPoint point in this.DataPoints)
            {
                // Points outside the plot range or lacking X or Y plot info are skipped and not
                // arranged in this pass.
                if (point.IsInPlotRange && point.xPlot != null && point.yPlot != null)
                {
                    // Normalized values map linearly into the rectangle: with rect.X 10, Width 200
                    // and a normalized value of 0.25, x = 10 + 50 = 60.
                    x = rect.X + (point.xPlot.NormalizedValue * rect.Width);
                    // Normalized Y is inverted because screen Y grows downward: with rect.Y 0,
                    // Height 100 and a normalized value of 0.25, y = 75.
                    y = rect.Y + ((1 - point.yPlot.NormalizedValue) * rect.Height);

                    controlPoint1XValue = rect.X + (point.controlPoint1XPlot.NormalizedValue * rect.Width);
                    controlPoint1YValue = rect.Y + ((1 - point.controlPoint1YPlot.NormalizedValue) * rect.Height);

                    controlPoint2XValue = rect.X + (point.controlPoint2XPlot.NormalizedValue * rect.Width);
                    controlPoint2YValue = rect.Y + ((1 - point.controlPoint2YPlot.NormalizedValue) * rect.Height);

                    RadSize size = point.Measure();

                    // Each control point is arranged as a 1x1 rectangle at its pixel position, and
                    // the returned rectangle is kept as that control point's layout slot.
                    point.ControlPoint1LayoutSlot = point.Arrange(new RadRect(controlPoint1XValue, controlPoint1YValue, 1, 1), true);
                    point.ControlPoint2LayoutSlot = point.Arrange(new RadRect(controlPoint2XValue, controlPoint2YValue, 1, 1), true);
                    // The point itself is arranged last, centred on (x, y) using its measured
                    // size.
                    point.Arrange(new RadRect(x - size.Width / 2, y - size.Height / 2, size.Width, size.Height), true);
                }
            }
            return rect;
        }

		#endregion

        #region Constructor
		public BezierSeriesModel()
        {

        }
		#endregion
    }
}
