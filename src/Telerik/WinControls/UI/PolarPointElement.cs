/*
 * Data point element that differs from DataPointElement only in creating PolarLabelElement
 * instances for its labels; the polar line and area elements inherit that.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class PolarPointElement : DataPointElement
    {
        public PolarPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }

        protected override LabelElement CreateLabelElement(DataPointElement point)
        {
            return new PolarLabelElement(point);
        }
    }
}
