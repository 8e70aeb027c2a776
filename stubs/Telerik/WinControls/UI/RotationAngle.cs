// Part of the stand-in for the UI library's PDF viewer: turns of the pages.
namespace Telerik.WinControls.UI
{
    public enum RotationAngle
    {
        Degrees0,
        Degrees90,
        Degrees180,
        Degrees270
    }
}
