// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Whether the last label of an axis is shown, hidden or clipped.</summary>
    public enum AxisLastLabelVisibility
    {
        Visible,
        Hidden,
        Clip,
    }
}
