/*
 * Data point element that differs from DataPointElement only in creating HlcLabelElement instances
 * for its labels.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class HlcPointElement : DataPointElement
    {
        public HlcPointElement(DataPoint point)
            : base(point)
        {
        }

        protected override LabelElement CreateLabelElement(DataPointElement point)
        {
            return new HlcLabelElement(point);
        }
    }
}
