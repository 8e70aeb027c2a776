// Part of the stand-in for the UI library's diagram: the base of the layers drawn over the diagram's items; they take no mouse input.
using System.Drawing;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramAdornerBase : FrameworkElement
    {
        private readonly RotateTransform rotation = new RotateTransform();

        public RadDiagramElement Diagram { get; set; }

        public RotateTransform Rotation
        {
            get { return this.rotation; }
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
            var transform = new TransformGroup();
            transform.EnsureTransforms();
            this.RenderTransform = transform;
        }

        public void Move(Telerik.Windows.Diagrams.Core.Point position)
        {
            this.SetLocation(position);
        }

        public void Resize(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public void Rotate(double angle)
        {
            this.rotation.Angle = angle;
            this.AngleTransform = (float)angle;
        }

        public override bool HitTest(System.Drawing.Point point)
        {
            return false;
        }

        /// <summary>
        /// A diagram point on the surface of the control.
        /// </summary>
        protected PointF ToSurface(Telerik.Windows.Diagrams.Core.Point point)
        {
            if (this.Diagram == null || this.Diagram.mainPanel == null)
            {
                return (PointF)point;
            }

            RadMatrix panel = this.Diagram.mainPanel.TotalTransform;
            RadMatrix own = this.TotalTransform;
            own.Invert();
            return own.TransformPoint(panel.TransformPoint((PointF)point));
        }
    }
}
