/*
 * Adds no members of its own, so every behavior comes from RadarLinePointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class RadarAreaPointElement : RadarLinePointElement
    {
        public RadarAreaPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
