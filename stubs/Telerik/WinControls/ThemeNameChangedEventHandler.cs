// Part of the stand-in for the UI library: handler of a theme name change.
namespace Telerik.WinControls
{
    public delegate void ThemeNameChangedEventHandler(object source, ThemeNameChangedEventArgs args);
}
