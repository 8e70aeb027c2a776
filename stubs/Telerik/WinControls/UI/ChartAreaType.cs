// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>The kind of area a chart view shows.</summary>
    public enum ChartAreaType
    {
        Cartesian,
        Pie,
        Polar,
        Funnel,
    }
}
