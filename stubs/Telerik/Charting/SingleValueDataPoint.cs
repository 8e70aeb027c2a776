// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A data point with one value.</summary>
    public abstract class SingleValueDataPoint : DataPoint
    {
        public static readonly int ValuePropertyKey = PropertyKeys.Register(typeof(SingleValueDataPoint), "Value", ChartAreaInvalidateFlags.All);

        public double? Value
        {
            get { return this.GetTypedValue<double?>(ValuePropertyKey, null); }
            set { this.SetValue(ValuePropertyKey, value); }
        }

        internal override object GetDefaultLabel()
        {
            return this.Value;
        }

        internal override bool CheckIsEmpty()
        {
            return !this.Value.HasValue;
        }

        internal override object GetTooltipValue()
        {
            return this.Value;
        }
    }
}
