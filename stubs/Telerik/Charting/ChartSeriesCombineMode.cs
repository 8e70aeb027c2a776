// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>How several series of one kind share a category: side by side, stacked, or stacked to 100%.</summary>
    public enum ChartSeriesCombineMode
    {
        None,
        Cluster,
        Stack,
        Stack100,
    }
}
