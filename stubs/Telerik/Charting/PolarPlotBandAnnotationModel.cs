// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A ring of a polar area between two values of the polar axis.</summary>
    public class PolarPlotBandAnnotationModel : SingleAxisAnnotationModel
    {
        internal static readonly int FromPropertyKey = PropertyKeys.Register(typeof(PolarPlotBandAnnotationModel), "From", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int ToPropertyKey = PropertyKeys.Register(typeof(PolarPlotBandAnnotationModel), "To", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal NumericalAxisPlotInfo fromPlot;
        internal NumericalAxisPlotInfo toPlot;
        internal RadCircle circle1;
        internal RadCircle circle2;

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
            this.fromPlot = axis != null && this.From != null ? axis.CreatePlotInfo(null, this.From) as NumericalAxisPlotInfo : null;
            this.toPlot = axis != null && this.To != null ? axis.CreatePlotInfo(null, this.To) as NumericalAxisPlotInfo : null;
        }

        protected override RadRect ArrangeCore(RadRect rect)
        {
            double radius = rect.Width / 2;
            this.circle1 = new RadCircle(rect.Center, this.fromPlot.NormalizedValue * radius);
            this.circle2 = new RadCircle(rect.Center, this.toPlot.NormalizedValue * radius);
            return this.circle1.Radius > this.circle2.Radius ? this.circle1.Bounds : this.circle2.Bounds;
        }
    }
}
