// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The part of a date that groups points into categories.</summary>
    public enum DateTimeComponent
    {
        Ticks,
        Year,
        Quarter,
        Month,
        Week,
        Hour,
        Minute,
        Second,
        Millisecond,
        Date,
        TimeOfDay,
        Day,
        DayOfWeek,
        DayOfYear,
    }
}
