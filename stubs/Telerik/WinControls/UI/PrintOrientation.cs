// Part of the stand-in for the UI library's PDF viewer: how pages are turned on paper.
namespace Telerik.WinControls.UI
{
    public enum PrintOrientation
    {
        Auto,
        Portrait,
        Landscape
    }
}
