// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Side of a horizontal axis.</summary>
    public enum AxisVerticalLocation
    {
        Bottom,
        Top,
    }
}
