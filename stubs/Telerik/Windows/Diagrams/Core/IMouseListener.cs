// Part of the stand-in for the UI library's diagram: a tool that is given the mouse actions.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IMouseListener
    {
        bool MouseDown(PointerArgs e);

        bool MouseMove(PointerArgs e);

        bool MouseUp(PointerArgs e);

        bool MouseDoubleClick(PointerArgs e);
    }
}
