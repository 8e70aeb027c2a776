// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A band across the plot between two values of one axis.</summary>
    public class CartesianPlotBandAnnotationModel : SingleAxisAnnotationModel
    {
        internal static readonly int FromPropertyKey = PropertyKeys.Register(typeof(CartesianPlotBandAnnotationModel), "From", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int ToPropertyKey = PropertyKeys.Register(typeof(CartesianPlotBandAnnotationModel), "To", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal AxisPlotInfo fromPlot;
        internal AxisPlotInfo toPlot;
        internal RadRect rect;

        public object From
        {
            get { return this.GetValue(FromPropertyKey); }
            set { this.SetValue(FromPropertyKey, value); }
        }

        public object To
        {
            get { return this.GetValue(ToPropertyKey); }
            set { this.SetValue(ToPropertyKey, value); }
        }

        public override bool IsUpdated
        {
            get { return this.fromPlot != null && this.toPlot != null; }
        }

        protected override void UpdateCore()
        {
            AxisModel axis = this.Axis;
            this.fromPlot = axis != null && this.From != null ? axis.CreatePlotInfo(null, this.From) as AxisPlotInfo : null;
            this.toPlot = axis != null && this.To != null ? axis.CreatePlotInfo(null, this.To) as AxisPlotInfo : null;
        }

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
