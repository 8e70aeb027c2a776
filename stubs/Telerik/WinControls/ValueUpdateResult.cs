// Part of the stand-in for the UI library: the outcome of setting a property value.
namespace Telerik.WinControls
{
    public enum ValueUpdateResult
    {
        NotUpdated,
        Updated,
        UpdatedChanged,
        Canceled
    }
}
