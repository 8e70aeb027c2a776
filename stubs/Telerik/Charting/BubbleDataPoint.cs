// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A scatter point with a third value for the bubble's size.</summary>
    public class BubbleDataPoint : ScatterDataPoint
    {
        public static readonly int ValuePropertyKey = PropertyKeys.Register(typeof(BubbleDataPoint), "Value", ChartAreaInvalidateFlags.All);

        public BubbleDataPoint()
        {
        }

        public BubbleDataPoint(double xValue, double yValue, double value)
            : base(xValue, yValue)
        {
            this.Value = value;
        }

        public double Value
        {
            get { return this.GetTypedValue<double>(ValuePropertyKey, 0); }
            set { this.SetValue(ValuePropertyKey, value); }
        }
    }
}
