// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>An annotation placed against both axes of an area.</summary>
    public abstract class MultipleAxesAnnotationModel : ChartAnnotationModel
    {
        internal AxisModel firstAxis;
        internal AxisModel secondAxis;

        public AxisModel FirstAxis
        {
            get { return this.firstAxis; }
            set { this.firstAxis = value; this.OnFirstAxisChanged(); this.Invalidate(); }
        }

        public AxisModel SecondAxis
        {
            get { return this.secondAxis; }
            set { this.secondAxis = value; this.OnSecondAxisChanged(); this.Invalidate(); }
        }

        protected virtual void OnFirstAxisChanged()
        {
        }

        protected virtual void OnSecondAxisChanged()
        {
        }

        internal AxisPlotInfo Plot(AxisModel axis, object value)
        {
            return axis != null && value != null ? axis.CreatePlotInfo(null, value) as AxisPlotInfo : null;
        }
    }
}
