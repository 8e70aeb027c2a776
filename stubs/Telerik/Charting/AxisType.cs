// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>First is the horizontal axis of a vertical cartesian area, Second the vertical one.</summary>
    public enum AxisType
    {
        First,
        Second,
    }
}
