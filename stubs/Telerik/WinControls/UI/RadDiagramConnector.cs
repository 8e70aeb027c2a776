// Part of the stand-in for the UI library's diagram: a point on a shape where connections attach, given as a fraction of the shape's size and turned with it.
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    public class RadDiagramConnector : IConnector
    {
        private bool isActive;

        public RadDiagramConnector(IShape shape, string name, Point offset)
        {
            this.Shape = shape;
            this.Name = name;
            this.Offset = offset;
        }

        public string Name { get; private set; }

        public IShape Shape { get; private set; }

        public Point Offset { get; set; }

        public Point AbsolutePosition
        {
            get
            {
                Rect bounds = this.Shape.Bounds;
                var point = new Point(bounds.X + (bounds.Width * this.Offset.X), bounds.Y + (bounds.Height * this.Offset.Y));
                var center = new Point(bounds.X + (bounds.Width * this.Shape.RenderTransformOrigin.X), bounds.Y + (bounds.Height * this.Shape.RenderTransformOrigin.Y));
                return point.Rotate(center, this.Shape.RotationAngle);
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    var element = this.Shape as RadElement;
                    var diagram = element == null ? null : element.FindAncestor<RadDiagramElement>();
                    if (diagram != null)
                    {
                        RadDiagramElement.OnConnectorActivationChanged(diagram, new Telerik.WinControls.RoutedEventArgs(System.EventArgs.Empty, null) { Source = this });
                    }

                    if (element != null)
                    {
                        element.Invalidate();
                    }
                }
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
