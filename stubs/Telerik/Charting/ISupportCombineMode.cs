// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A series that can be clustered or stacked with others.</summary>
    public interface ISupportCombineMode
    {
        ChartSeriesCombineMode CombineMode { get; }

        object StackGroupKey { get; }
    }
}
