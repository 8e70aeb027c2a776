// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A slice of a polar area between two values of the radial axis.</summary>
    public class RadialPlotBandAnnotationModel : SingleAxisAnnotationModel
    {
        internal static readonly int FromPropertyKey = PropertyKeys.Register(typeof(RadialPlotBandAnnotationModel), "From", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int ToPropertyKey = PropertyKeys.Register(typeof(RadialPlotBandAnnotationModel), "To", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal AxisPlotInfo fromPlot;
        internal AxisPlotInfo toPlot;
        internal RadPolarVector polarVector1;
        internal RadPolarVector polarVector2;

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

        private double GetAngle(AxisPlotInfo info)
        {
            NumericalAxisPlotInfo numerical = info as NumericalAxisPlotInfo;
            if (numerical != null)
            {
                return numerical.ConvertToAngle();
            }
            return ((CategoricalAxisPlotInfo)info).ConvertToAngle(this.chartArea as PolarChartAreaModel);
        }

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
