// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A slice of a polar area between two values of the radial axis.</summary>
    public class RadialPlotBandAnnotationModel : PlotBandAnnotationModel
    {
        internal RadPolarVector polarVector1;
        internal RadPolarVector polarVector2;

        protected override RadRect ArrangeCore(RadRect rect)
        {
            double radius = rect.Width / 2;
            RadPoint center = rect.Center;
            double angle1 = this.GetAngle(this.fromPlot);
            double angle2 = this.GetAngle(this.toPlot);
            this.polarVector1 = new RadPolarVector(center, RadMath.GetArcPoint(angle1, center, radius), angle1);
            this.polarVector2 = new RadPolarVector(center, RadMath.GetArcPoint(angle2, center, radius), angle2);
            return new RadCircle(center, radius).Bounds;
        }
    }
}
