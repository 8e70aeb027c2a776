// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A unit of time for date axes.</summary>
    public enum TimeInterval
    {
        Millisecond,
        Second,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Quarter,
        Year,
    }
}
