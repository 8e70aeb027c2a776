// Part of the stand-in for the UI library: handles the request for the name a data filter shows for a property.
namespace Telerik.WinControls.UI
{
    public delegate void PropertyDisplayNameNeededEventHandler(object sender, PropertyDisplayNameNeededEventArgs e);
}
