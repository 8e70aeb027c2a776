// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Where pie labels stand: level beside the pie, or turned along the slice.</summary>
    public enum PieLabelModes
    {
        Horizontal,
        Radial,
    }
}
