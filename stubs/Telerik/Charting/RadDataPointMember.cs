// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The value members a data point can be bound to.</summary>
    public enum RadDataPointMember
    {
        Value,
        High,
        Low,
        Open,
        Close,
        Category,
        XValue,
        YValue,
    }
}
