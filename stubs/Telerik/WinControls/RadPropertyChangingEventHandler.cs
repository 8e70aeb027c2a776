// Part of the stand-in for the UI library: handler of the notice that a property is about to change.
namespace Telerik.WinControls
{
    public delegate void RadPropertyChangingEventHandler(object sender, RadPropertyChangingEventArgs args);
}
