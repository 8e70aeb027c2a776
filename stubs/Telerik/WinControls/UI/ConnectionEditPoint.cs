// Part of the stand-in for the UI library's diagram: a handle of a connection the mouse can move: an end, a bend, or a curve handle.
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    public class ConnectionEditPoint : IConnectionEditPoint
    {
        public ConnectionEditPoint(IConnection connection, ManipulationPointType type, Point position)
        {
            this.Connection = connection;
            this.Type = type;
            this.Position = position;
            this.Visibility = ElementVisibility.Visible;
        }

        public IConnection Connection { get; private set; }

        public ManipulationPointType Type { get; private set; }

        public Point Position { get; set; }

        public bool IsManipulating { get; set; }

        public ElementVisibility Visibility { get; set; }
    }
}
