// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A series model that may have axes of its own instead of the area's primary ones.</summary>
    internal interface ISeriesWithAxes
    {
        AxisModel OwnFirstAxis { get; }

        AxisModel OwnSecondAxis { get; }
    }
}
