// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The angle axis of a polar area.</summary>
    public interface IRadialAxis
    {
        bool IsLargeArc { get; }
    }
}
