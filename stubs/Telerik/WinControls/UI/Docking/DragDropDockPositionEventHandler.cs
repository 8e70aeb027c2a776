// Part of the stand-in for the UI library: handles the choice of the positions the centre guide offers.
namespace Telerik.WinControls.UI.Docking
{
    public delegate void DragDropDockPositionEventHandler(object sender, DragDropDockPositionEventArgs e);
}
