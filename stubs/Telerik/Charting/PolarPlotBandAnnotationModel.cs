// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A ring of a polar area between two values of the polar axis.</summary>
    public class PolarPlotBandAnnotationModel : PlotBandAnnotationModel
    {
        internal RadCircle circle1;
        internal RadCircle circle2;

        protected override RadRect ArrangeCore(RadRect rect)
        {
            double radius = rect.Width / 2;
            this.circle1 = new RadCircle(rect.Center, ((NumericalAxisPlotInfo)this.fromPlot).NormalizedValue * radius);
            this.circle2 = new RadCircle(rect.Center, ((NumericalAxisPlotInfo)this.toPlot).NormalizedValue * radius);
            return this.circle1.Radius > this.circle2.Radius ? this.circle1.Bounds : this.circle2.Bounds;
        }
    }
}
