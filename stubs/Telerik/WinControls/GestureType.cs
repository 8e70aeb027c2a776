// Part of the stand-in for the UI library: touch gestures a control can enable.
namespace Telerik.WinControls
{
    public enum GestureType
    {
        Zoom = 3,
        Pan = 4,
        Rotate = 5,
        TwoFingerTap = 6,
        PressAndTap = 7,
        All = 100
    }
}
