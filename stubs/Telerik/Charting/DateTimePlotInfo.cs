// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The plotted range of a time line axis, in ticks.</summary>
    public class DateTimePlotInfo
    {
        public decimal Min;
        public decimal Max;
        public decimal Extend;
    }
}
