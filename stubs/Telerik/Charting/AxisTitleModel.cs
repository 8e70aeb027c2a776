// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The title of an axis.</summary>
    public class AxisTitleModel : ChartNode
    {
        public object Content { get; set; }
    }
}
