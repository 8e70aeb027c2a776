// Part of the stand-in for the UI library's diagram: a handle of a connection that the mouse can move (an end, a bend or a curve handle).
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IConnectionEditPoint
    {
        IConnection Connection { get; }

        ManipulationPointType Type { get; }

        Point Position { get; set; }

        bool IsManipulating { get; set; }

        ElementVisibility Visibility { get; set; }
    }
}
