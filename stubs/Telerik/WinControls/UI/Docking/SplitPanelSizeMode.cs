// Part of the stand-in for the UI library: how a split panel takes its share of the container.
namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode
    {
        Auto,
        Absolute,
        Relative,
        Fill
    }
}
