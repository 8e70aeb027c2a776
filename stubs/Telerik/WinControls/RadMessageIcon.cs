// Part of the stand-in for the UI library: the icon of a message box.
namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }
}
