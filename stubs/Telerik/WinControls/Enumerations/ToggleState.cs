// Part of the stand-in for the UI library: the toggle state of check boxes and toggle buttons.
namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}
