// Part of the stand-in for the UI library: the root of a control's element tree; with ApplyShapeToControl its shape clips the control.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public class RootRadElement : RadItem, IShapedElement
    {
        public static readonly RadProperty ShapeProperty = RadProperty.Register("Shape", typeof(ElementShape), typeof(RootRadElement), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ApplyShapeToControlProperty = RadProperty.Register("ApplyShapeToControl", typeof(bool), typeof(RootRadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));

        public RootRadElement()
        {
            this.ShouldHandleMouseInput = false;
        }

        // The bounds of the control the root is in.
        public Rectangle ControlBounds
        {
            get { return this.ElementTree != null && this.ElementTree.Control != null ? this.ElementTree.Control.Bounds : Rectangle.Empty; }
            set
            {
                if (this.ElementTree != null && this.ElementTree.Control != null)
                {
                    this.ElementTree.Control.Bounds = value;
                }
            }
        }

        public bool EnableElementShadow { get; set; }

        public string ThemeName
        {
            get { return this.ElementTree != null ? this.ElementTree.ThemeName : string.Empty; }
        }

        public ElementShape Shape
        {
            get { return (ElementShape)this.GetValue(ShapeProperty); }
            set { this.SetValue(ShapeProperty, value); }
        }

        public bool ApplyShapeToControl
        {
            get { return (bool)this.GetValue(ApplyShapeToControlProperty); }
            set { this.SetValue(ApplyShapeToControlProperty, value); }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ShapeProperty || e.Property == ApplyShapeToControlProperty || e.Property == BoundsProperty)
            {
                this.UpdateControlRegion();
            }
        }

        /// <summary>Clips the hosting control to the shape (or removes the clip).</summary>
        private void UpdateControlRegion()
        {
            System.Windows.Forms.Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (control == null)
            {
                return;
            }

            if (!this.ApplyShapeToControl || this.Shape == null || control.Width <= 0 || control.Height <= 0)
            {
                if (control.Region != null && this.ApplyShapeToControl)
                {
                    control.Region = null;
                }

                return;
            }

            using (GraphicsPath path = this.Shape.CreatePath(new Rectangle(Point.Empty, control.Size)))
            {
                control.Region = new Region(path);
            }
        }
    }
}
