// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>What an axis does with labels that overlap.</summary>
    public enum AxisLabelFitMode
    {
        None,
        MultiLine,
        Rotate,
    }
}
