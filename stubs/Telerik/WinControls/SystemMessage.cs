// Part of the stand-in for the UI library: the system-wide messages a listener may hear of.
namespace Telerik.WinControls
{
    public enum SystemMessage
    {
        None,
        Mouse,
        Keyboard
    }
}
