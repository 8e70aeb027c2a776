// Part of the stand-in for the UI library's PDF viewer: whether a drop-down list takes typed text.
namespace Telerik.WinControls
{
    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }
}
