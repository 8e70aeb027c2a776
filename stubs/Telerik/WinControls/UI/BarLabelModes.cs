// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Where bar labels stand.</summary>
    public enum BarLabelModes
    {
        Default,
        Top,
        Center,
        InsideBase,
    }
}
