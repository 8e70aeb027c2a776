/*
 * Categorical point element that creates PolarLabelElement labels, the same label type
 * PolarPointElement uses, for radar line and area elements too.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class RadarPointElement : CategoricalPointElement
    {
        public RadarPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }

        protected override LabelElement CreateLabelElement(DataPointElement point)
        {
            return new PolarLabelElement(point);
        }
    }
}
