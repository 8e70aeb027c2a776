// Part of the stand-in for the UI library: handles the choice of a drop target.
namespace Telerik.WinControls.UI.Docking
{
    public delegate void DragDropTargetEventHandler(object sender, DragDropTargetEventArgs e);
}
