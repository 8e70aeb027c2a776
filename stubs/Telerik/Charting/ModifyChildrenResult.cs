// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Whether a chart element takes a child node.</summary>
    public enum ModifyChildrenResult
    {
        Accept,
        Refuse,
    }
}
