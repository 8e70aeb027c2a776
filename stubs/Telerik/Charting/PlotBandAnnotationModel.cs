// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A band of an area between two values of one axis.</summary>
    public abstract class PlotBandAnnotationModel : SingleAxisAnnotationModel
    {
        internal static readonly int FromPropertyKey = PropertyKeys.Register(typeof(PlotBandAnnotationModel), "From", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int ToPropertyKey = PropertyKeys.Register(typeof(PlotBandAnnotationModel), "To", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal AxisPlotInfo fromPlot;
        internal AxisPlotInfo toPlot;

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
            TryCreatePlotInfo(this.Axis, this.From, out this.fromPlot);
            TryCreatePlotInfo(this.Axis, this.To, out this.toPlot);
        }

        /// <summary>A place on a radial axis as an angle, in degrees.</summary>
        internal double GetAngle(AxisPlotInfo info)
        {
            NumericalAxisPlotInfo numerical = info as NumericalAxisPlotInfo;
            if (numerical != null)
            {
                return numerical.ConvertToAngle();
            }
            return ((CategoricalAxisPlotInfo)info).ConvertToAngle(this.chartArea as PolarChartAreaModel);
        }
    }
}
