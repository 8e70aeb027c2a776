// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Side of a vertical axis.</summary>
    public enum AxisHorizontalLocation
    {
        Left,
        Right,
    }
}
