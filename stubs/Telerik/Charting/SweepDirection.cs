// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Which way a pie's slices follow each other.</summary>
    public enum SweepDirection
    {
        Counterclockwise,
        Clockwise,
    }
}
