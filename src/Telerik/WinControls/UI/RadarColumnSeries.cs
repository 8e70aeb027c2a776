/*
 * A radar series type that adds only a parameterless constructor to RadarPointSeries.
 */
namespace Telerik.WinControls.UI
{
    public class RadarColumnSeries : RadarPointSeries
    {
        public RadarColumnSeries()
        {
        }
    }
}
