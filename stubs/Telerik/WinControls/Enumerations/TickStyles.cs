// Part of the stand-in for the UI library's PDF viewer: where a track bar shows ticks.
namespace Telerik.WinControls.Enumerations
{
    public enum TickStyles
    {
        None,
        TopLeft,
        BottomRight,
        Both
    }
}
