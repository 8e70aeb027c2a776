// Part of the stand-in for the UI library's diagram: the data of a click on a shape.
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class ShapeRoutedEventArgs : RoutedEventArgs
    {
        public ShapeRoutedEventArgs(IShape shape, MouseEventArgs mouseEventArgs = null)
        {
            this.Shape = shape;
            this.Source = shape;
            this.MouseEventArgs = mouseEventArgs;
        }

        public IShape Shape { get; private set; }

        public MouseEventArgs MouseEventArgs { get; private set; }
    }
}
