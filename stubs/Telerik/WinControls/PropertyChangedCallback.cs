// Part of the stand-in for the UI library: the call a property's metadata makes when its value changes.
namespace Telerik.WinControls
{
    public delegate void PropertyChangedCallback(RadObject d, RadPropertyChangedEventArgs e);
}
