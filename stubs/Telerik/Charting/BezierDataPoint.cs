// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A scatter point with the two control points of the curve that reaches it.</summary>
    public class BezierDataPoint : ScatterDataPoint
    {
        public static readonly int ControlPoint1XPropertyKey = PropertyKeys.Register(typeof(BezierDataPoint), "ControlPoint1X", ChartAreaInvalidateFlags.All);
        public static readonly int ControlPoint1YPropertyKey = PropertyKeys.Register(typeof(BezierDataPoint), "ControlPoint1Y", ChartAreaInvalidateFlags.All);
        public static readonly int ControlPoint2XPropertyKey = PropertyKeys.Register(typeof(BezierDataPoint), "ControlPoint2X", ChartAreaInvalidateFlags.All);
        public static readonly int ControlPoint2YPropertyKey = PropertyKeys.Register(typeof(BezierDataPoint), "ControlPoint2Y", ChartAreaInvalidateFlags.All);
        internal NumericalAxisPlotInfo controlPoint1XPlot;
        internal NumericalAxisPlotInfo controlPoint1YPlot;
        internal NumericalAxisPlotInfo controlPoint2XPlot;
        internal NumericalAxisPlotInfo controlPoint2YPlot;

        public BezierDataPoint()
        {
        }

        public BezierDataPoint(double x, double y, double controlPoint1X, double controlPoint1Y, double controlPoint2X, double controlPoint2Y)
            : base(x, y)
        {
            this.ControlPoint1X = controlPoint1X;
            this.ControlPoint1Y = controlPoint1Y;
            this.ControlPoint2X = controlPoint2X;
            this.ControlPoint2Y = controlPoint2Y;
        }

        public double? ControlPoint1X
        {
            get { return this.GetTypedValue<double?>(ControlPoint1XPropertyKey, null); }
            set { this.SetValue(ControlPoint1XPropertyKey, value); }
        }

        public double? ControlPoint1Y
        {
            get { return this.GetTypedValue<double?>(ControlPoint1YPropertyKey, null); }
            set { this.SetValue(ControlPoint1YPropertyKey, value); }
        }

        public double? ControlPoint2X
        {
            get { return this.GetTypedValue<double?>(ControlPoint2XPropertyKey, null); }
            set { this.SetValue(ControlPoint2XPropertyKey, value); }
        }

        public double? ControlPoint2Y
        {
            get { return this.GetTypedValue<double?>(ControlPoint2YPropertyKey, null); }
            set { this.SetValue(ControlPoint2YPropertyKey, value); }
        }

        public RadRect ControlPoint1LayoutSlot { get; internal set; }

        public RadRect ControlPoint2LayoutSlot { get; internal set; }

        internal override object GetValueForAxis(AxisModel axis)
        {
            if (axis.type == AxisType.First)
            {
                return new double?[] { this.XValue, this.ControlPoint1X, this.ControlPoint2X };
            }
            return new double?[] { this.YValue, this.ControlPoint1Y, this.ControlPoint2Y };
        }

        internal override void SetValueFromAxis(AxisModel axis, object value)
        {
            NumericalAxisPlotInfo[] plots = value as NumericalAxisPlotInfo[];
            NumericalAxisPlotInfo main = plots != null ? plots[0] : value as NumericalAxisPlotInfo;
            base.SetValueFromAxis(axis, main);
            if (axis.type == AxisType.First)
            {
                this.controlPoint1XPlot = plots != null ? plots[1] : null;
                this.controlPoint2XPlot = plots != null ? plots[2] : null;
            }
            else
            {
                this.controlPoint1YPlot = plots != null ? plots[1] : null;
                this.controlPoint2YPlot = plots != null ? plots[2] : null;
            }
        }
    }
}
