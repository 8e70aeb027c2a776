// Part of the stand-in for the UI library: handler of the property change notice.
namespace Telerik.WinControls
{
    public delegate void RadPropertyChangedEventHandler(object sender, RadPropertyChangedEventArgs e);
}
