// Part of the stand-in for the UI library: handles the hit test of the docking guides.
namespace Telerik.WinControls.UI.Docking
{
    public delegate void DragDropHitTestEventHandler(object sender, DragDropHitTestEventArgs e);
}
