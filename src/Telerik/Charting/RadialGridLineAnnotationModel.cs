/*
 * Arranges a grid line on a polar chart as a vector from the centre of the given rectangle out to
 * a point at half the rectangle's width. The point lies along the angle taken from the plot info.
 * Numerical plot info converts to an angle directly, while categorical plot info needs the polar
 * chart area.
 */
namespace Telerik.Charting
{
    /// <summary>
    /// Polar grid line annotation is a polar vector that is displayed on the Physical axis of the Polar coordinate system.
    /// </summary>   
    internal class RadialGridLineAnnotationModel : GridLineAnnotationModel
    {
        #region Fields

        internal RadPolarVector radialLine;

        #endregion

        #region Initialize

        public RadialGridLineAnnotationModel() : base()
        {
        }

        #endregion

        #region Overrides

        protected override RadRect ArrangeCore(RadRect rect)
        {
            double diameter = rect.Width / 2d;
            RadPoint center = rect.Center;

            // Stays 0 when the plot info is neither numerical nor categorical.
            double angle = 0;
            AxisPlotInfo plotInfo = this.plotInfo;

            if (plotInfo is NumericalAxisPlotInfo)
            {
                angle = (plotInfo as NumericalAxisPlotInfo).ConvertToAngle();
            }
            else if (plotInfo is CategoricalAxisPlotInfo)
            {
                angle = (plotInfo as CategoricalAxisPlotInfo).ConvertToAngle(this.chartArea as PolarChartAreaModel);
            }

            RadPoint to = RadMath.GetArcPoint(angle, center, diameter);
            this.radialLine = new RadPolarVector() { Point = to, Angle = angle, Center = center };

            // The returned rectangle spans from the centre to the end point of the line.
            return new RadRect(center, to);
        }

        #endregion
    }
}
