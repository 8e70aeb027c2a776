/*
 * Adds no members of its own, so every behavior comes from RadarPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class RadarLinePointElement : RadarPointElement
    {
        public RadarLinePointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
