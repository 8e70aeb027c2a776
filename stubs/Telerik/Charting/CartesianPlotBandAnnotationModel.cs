// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A band across the plot between two values of one axis.</summary>
    public class CartesianPlotBandAnnotationModel : PlotBandAnnotationModel
    {
        internal RadRect rect;

        protected override RadRect ArrangeCore(RadRect rect)
        {
            if (this.Axis != null && this.Axis.type == AxisType.First)
            {
                double x1 = this.fromPlot.CenterX(rect);
                double x2 = this.toPlot.CenterX(rect);
                this.rect = new RadRect(new RadPoint(x1, rect.Y), new RadPoint(x2, rect.Bottom));
            }
            else
            {
                double y1 = this.fromPlot.CenterY(rect);
                double y2 = this.toPlot.CenterY(rect);
                this.rect = new RadRect(new RadPoint(rect.X, y1), new RadPoint(rect.Right, y2));
            }
            return this.rect;
        }
    }
}
