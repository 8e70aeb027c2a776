// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A line series drawn as one polyline, without point markers.</summary>
    public class FastLineSeries : LineSeriesBase
    {
        public FastLineSeries()
        {
        }

        public FastLineSeries(string valueMember)
            : base(valueMember)
        {
        }
    }
}
