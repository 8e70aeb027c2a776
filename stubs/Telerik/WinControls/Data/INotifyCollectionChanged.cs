// Part of the stand-in for the UI library: its own change-telling collection (used by the chart engine).
namespace Telerik.WinControls.Data
{
    /// <summary>A collection that tells of its changes.</summary>
    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}
