// Part of the stand-in for the UI library: the element visibility values.
namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}
