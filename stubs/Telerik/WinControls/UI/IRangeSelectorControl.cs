// Part of the stand-in for the UI library (used by its chart).
namespace Telerik.WinControls.UI
{
    /// <summary>A control a range selector can show a small view of.</summary>
    public interface IRangeSelectorControl
    {
        RadElement GetViewElement();
    }
}
