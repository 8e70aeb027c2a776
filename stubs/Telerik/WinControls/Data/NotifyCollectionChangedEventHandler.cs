// Part of the stand-in for the UI library: its own change-telling collection (used by the chart engine).
namespace Telerik.WinControls.Data
{
    /// <summary>Handles CollectionChanged.</summary>
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
