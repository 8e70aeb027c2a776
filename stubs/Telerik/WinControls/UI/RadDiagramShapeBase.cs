// Part of the stand-in for the UI library's diagram: the base of the shapes: size limits, rotation, the connectors on its sides and the connections that end on it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI
{
    public abstract class RadDiagramShapeBase : RadDiagramItem, IShape
    {
        public const string AutoConnectorName = "Auto";

        private readonly List<IConnector> connectors = new List<IConnector>();
        private double rotationAngle;
        private double minWidth;
        private double minHeight;
        private double maxWidth = double.PositiveInfinity;
        private double maxHeight = double.PositiveInfinity;

        protected RadDiagramShapeBase()
        {
            this.connectors.Add(new RadDiagramConnector(this, AutoConnectorName, new Point(0.5, 0.5)));
            this.connectors.Add(new RadDiagramConnector(this, "Left", new Point(0, 0.5)));
            this.connectors.Add(new RadDiagramConnector(this, "Top", new Point(0.5, 0)));
            this.connectors.Add(new RadDiagramConnector(this, "Right", new Point(1, 0.5)));
            this.connectors.Add(new RadDiagramConnector(this, "Bottom", new Point(0.5, 1)));
        }

        public IList<IConnector> Connectors
        {
            get { return this.connectors; }
        }

        public bool UseGlidingConnector { get; set; }

        public GlidingStyle GlidingStyle { get; set; }

        public double RotationAngle
        {
            get
            {
                return this.rotationAngle;
            }

            set
            {
                double angle = Utils.CoerceAngle(value);
                if (this.rotationAngle != angle)
                {
                    this.rotationAngle = angle;
                    this.AngleTransform = (float)angle;
                    this.OnPropertyChanged("RotationAngle");
                }
            }
        }

        public double MinWidth
        {
            get { return this.minWidth; }
            set { this.minWidth = value; }
        }

        public double MinHeight
        {
            get { return this.minHeight; }
            set { this.minHeight = value; }
        }

        public double MaxWidth
        {
            get { return this.maxWidth; }
            set { this.maxWidth = value; }
        }

        public double MaxHeight
        {
            get { return this.maxHeight; }
            set { this.maxHeight = value; }
        }

        public override double Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = Math.Min(Math.Max(value, this.minWidth), this.maxWidth);
            }
        }

        public override double Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = Math.Min(Math.Max(value, this.minHeight), this.maxHeight);
            }
        }

        /// <summary>
        /// The bounds of the turned shape: the rectangle around its four turned corners.
        /// </summary>
        public Telerik.Windows.Diagrams.Core.Rect ActualBounds
        {
            get
            {
                Telerik.Windows.Diagrams.Core.Rect bounds = this.Bounds;
                if (Math.Abs(this.rotationAngle) < Utils.Epsilon)
                {
                    return bounds;
                }

                return new RotateTransform(this.rotationAngle, bounds.X + (bounds.Width * this.RenderTransformOrigin.X), bounds.Y + (bounds.Height * this.RenderTransformOrigin.Y)).TransformBounds(bounds);
            }
        }

        public IEnumerable<IConnection> IncomingLinks
        {
            get { return this.Diagram == null ? Enumerable.Empty<IConnection>() : this.Diagram.Connections.Where(c => c.Target == this); }
        }

        public IEnumerable<IConnection> OutgoingLinks
        {
            get { return this.Diagram == null ? Enumerable.Empty<IConnection>() : this.Diagram.Connections.Where(c => c.Source == this); }
        }

        /// <summary>
        /// Without themes, a plain shape gets the look a theme would give it (a filled, bordered outline with the text in the middle) as its default; values set on it win.
        /// </summary>
        protected override void InitializeGlobalSettingsFromDiagram(RadDiagramElement diagramParent)
        {
            base.InitializeGlobalSettingsFromDiagram(diagramParent);
            var shape = this as RadDiagramShape;
            if (shape != null && shape.DiagramShapeElement != null)
            {
                shape.DiagramShapeElement.SetDefaultValueOverride(VisualElement.BackColorProperty, Color.FromArgb(214, 228, 244));
                shape.DiagramShapeElement.SetDefaultValueOverride(LightVisualElement.BorderColorProperty, Color.FromArgb(70, 110, 160));
                shape.DiagramShapeElement.SetDefaultValueOverride(LightVisualElement.DrawBorderProperty, true);
                shape.DiagramShapeElement.SetDefaultValueOverride(LightVisualElement.TextAlignmentProperty, ContentAlignment.MiddleCenter);
            }
        }

        public override SerializationInfo Serialize()
        {
            SerializationInfo info = base.Serialize();
            info.Merge(((IShape)this).GetSerializationInfo());
            info.OwnerType = this.GetType();
            return info;
        }

        public override void Deserialize(SerializationInfo info)
        {
            base.Deserialize(info);
            ((IShape)this).SetFromSerializationInfo(info);
        }

        protected override void OnPositionChanged(Point oldPosition, Point newPosition)
        {
            base.OnPositionChanged(oldPosition, newPosition);
            // The diagram's controller answers a Bounds change (a move here, a new size below): the connections, the selection frame, the scroll range.
            this.OnPropertyChanged("Bounds");
        }

        protected override void OnBoundsChanged(RadPropertyChangedEventArgs e)
        {
            base.OnBoundsChanged(e);
            this.UpdateConnections();
            if (((System.Drawing.Rectangle)e.OldValue).Size != ((System.Drawing.Rectangle)e.NewValue).Size)
            {
                this.OnPropertyChanged("Bounds");
            }
        }

        protected override void PostPaintChildren(IGraphics graphics, System.Drawing.Rectangle clipRectange, float angle, SizeF scale)
        {
            base.PostPaintChildren(graphics, clipRectange, angle, scale);
            if (!this.IsConnectorsManipulationEnabled || !(this.IsMouseOver || this.connectors.Any(c => c.IsActive)))
            {
                return;
            }

            var g = (Graphics)graphics.UnderlayGraphics;
            foreach (IConnector connector in this.connectors)
            {
                float x = (float)(connector.Offset.X * this.Size.Width);
                float y = (float)(connector.Offset.Y * this.Size.Height);
                g.FillEllipse(connector.IsActive ? Brushes.OrangeRed : Brushes.SteelBlue, x - 3, y - 3, 6, 6);
            }
        }

        private void UpdateConnections()
        {
            if (this.Diagram == null)
            {
                return;
            }

            foreach (IConnection connection in this.Diagram.Connections.Where(c => c.Source == this || c.Target == this).ToList())
            {
                connection.Update(false);
            }
        }
    }
}
