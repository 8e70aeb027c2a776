// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Where the legend stands round the chart.</summary>
    public enum LegendPosition
    {
        Right,
        Left,
        Top,
        Bottom,
        Float,
    }
}
