// Part of the stand-in for the UI library's PDF document model: how pages are turned on paper.
namespace Telerik.WinControls.UI
{
    public enum PrintOrientation
    {
        Auto,
        Portrait,
        Landscape
    }
}
