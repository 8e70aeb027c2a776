// Part of the stand-in for the UI library: its own change-telling collection (used by the chart engine).
namespace Telerik.WinControls.Data
{
    /// <summary>What happened to a collection.</summary>
    public enum NotifyCollectionChangedAction
    {
        Add,
        Remove,
        Replace,
        Move,
        Reset,
        Batch,
        ItemChanged,
    }
}
