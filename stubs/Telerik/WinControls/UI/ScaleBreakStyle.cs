// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>How a scale break of an axis is drawn.</summary>
    public enum ScaleBreakStyle
    {
        Straight,
        Ragged,
        Waved,
    }
}
