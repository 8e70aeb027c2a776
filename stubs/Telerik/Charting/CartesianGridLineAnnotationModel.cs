// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A straight line across the plot at one value of one axis.</summary>
    public class CartesianGridLineAnnotationModel : GridLineAnnotationModel
    {
        internal RadPoint point1;
        internal RadPoint point2;

        protected override RadRect ArrangeCore(RadRect rect)
        {
            IChartView view = this.chartArea != null ? this.chartArea.view : null;
            double zoomWidth = view != null ? view.ZoomWidth : 1;
            double zoomHeight = view != null ? view.ZoomHeight : 1;
            RadRect plot = new RadRect(rect.X, rect.Y, rect.Width * zoomWidth, rect.Height * zoomHeight);
            if (this.Axis != null && this.Axis.type == AxisType.First)
            {
                double x = this.plotInfo.CenterX(plot);
                this.point1 = new RadPoint(x, rect.Y);
                this.point2 = new RadPoint(x, rect.Bottom);
            }
            else
            {
                double y = this.plotInfo.CenterY(plot);
                this.point1 = new RadPoint(rect.X, y);
                this.point2 = new RadPoint(rect.Right, y);
            }
            return new RadRect(this.point1, this.point2);
        }
    }
}
