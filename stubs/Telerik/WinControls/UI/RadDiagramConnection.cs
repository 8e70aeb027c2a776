// Part of the stand-in for the UI library's diagram: a connection: a line from a source shape (or a point) to a target, through its connection points; its ends sit on the shapes' connectors and it covers the rectangle around its points.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.MissingTypes;
using Telerik.Windows.Diagrams.Core;
using Point = Telerik.Windows.Diagrams.Core.Point;
using Rect = Telerik.Windows.Diagrams.Core.Rect;

namespace Telerik.WinControls.UI
{
    public class RadDiagramConnection : RadDiagramItem, IConnection
    {
        private const double Margin = 8;

        private readonly ObservableCollection<Point> connectionPoints = new ObservableCollection<Point>();
        private IShape source;
        private IShape target;
        private Point startPoint;
        private Point endPoint;
        private ConnectionType connectionType = ConnectionType.Polyline;
        private string sourceConnectorPosition = ShapeUtilities.AutoConnectorName;
        private string targetConnectorPosition = ShapeUtilities.AutoConnectorName;
        private bool isUpdatingLayout;
        private List<IConnectionEditPoint> manipulationPoints;

        public RadDiagramConnection()
        {
            this.TargetCapType = CapType.Arrow;
            this.SourceCapSize = new SizeF(8, 8);
            this.TargetCapSize = new SizeF(8, 8);
            this.BezierTension = 0.5;
            this.connectionPoints.CollectionChanged += (s, e) => this.UpdateLayoutBounds();
        }

        public event EventHandler<ManipulationPointActivatedEventArgs<IConnectionEditPoint>> ManipulationPointActivated;

        public IShape Source
        {
            get
            {
                return this.source;
            }

            set
            {
                if (this.source != value)
                {
                    this.source = value;
                    this.OnPropertyChanged("Source");
                    this.Update(false);
                }
            }
        }

        public IShape Target
        {
            get
            {
                return this.target;
            }

            set
            {
                if (this.target != value)
                {
                    this.target = value;
                    this.OnPropertyChanged("Target");
                    this.Update(false);
                }
            }
        }

        public Point StartPoint
        {
            get
            {
                return this.startPoint;
            }

            set
            {
                if (this.startPoint != value)
                {
                    this.startPoint = value;
                    this.UpdateLayoutBounds();
                    this.OnPropertyChanged("StartPoint");
                }
            }
        }

        public Point EndPoint
        {
            get
            {
                return this.endPoint;
            }

            set
            {
                if (this.endPoint != value)
                {
                    this.endPoint = value;
                    this.UpdateLayoutBounds();
                    this.OnPropertyChanged("EndPoint");
                }
            }
        }

        public IList<Point> ConnectionPoints
        {
            get
            {
                return this.connectionPoints;
            }

            set
            {
                this.SetConnectionPoints(value == null ? new List<Point>() : value.ToList());
            }
        }

        public ConnectionType ConnectionType
        {
            get
            {
                return this.connectionType;
            }

            set
            {
                if (this.connectionType != value)
                {
                    this.connectionType = value;
                    this.OnPropertyChanged("ConnectionType");
                    this.Invalidate();
                }
            }
        }

        public string SourceConnectorPosition
        {
            get
            {
                return this.sourceConnectorPosition;
            }

            set
            {
                this.sourceConnectorPosition = value;
                this.Update(false);
            }
        }

        public string TargetConnectorPosition
        {
            get
            {
                return this.targetConnectorPosition;
            }

            set
            {
                this.targetConnectorPosition = value;
                this.Update(false);
            }
        }

        public IConnector SourceConnectorResult { get; private set; }

        public IConnector TargetConnectorResult { get; private set; }

        public CapType SourceCapType { get; set; }

        public CapType TargetCapType { get; set; }

        public SizeF SourceCapSize { get; set; }

        public SizeF TargetCapSize { get; set; }

        public bool IsModified { get; set; }

        /// <summary>
        /// Only stored; nothing here routes the connection, unlike the library, which routes a
        /// connection with Route set around the shapes when the diagram's RouteConnections is on.
        /// </summary>
        public bool Route { get; set; }

        public double BezierTension { get; set; }

        /// <summary>
        /// The path through all points, as a figure of line segments.
        /// </summary>
        public Telerik.Windows.Diagrams.Core.Geometry Geometry
        {
            get
            {
                var geometry = new Telerik.WinControls.UI.Diagrams.MissingTypes.PathGeometry();
                var figure = new PathFigure { StartPoint = this.startPoint, IsClosed = false, IsFilled = false };
                var segment = new PolyLineSegment();
                segment.Points.AddRange(this.connectionPoints);
                segment.Points.Add(this.endPoint);
                figure.Segments.Add(segment);
                geometry.Figures.Add(figure);
                return geometry;
            }
        }

        public Rect BoundsWithoutTransform
        {
            get
            {
                Rect bounds = Rect.Empty;
                foreach (Point point in this.AllPoints())
                {
                    bounds.Union(point);
                }

                return bounds;
            }
        }

        /// <summary>
        /// The handles of the connection; they are made again from its points unless one is being moved.
        /// </summary>
        public IEnumerable<IConnectionEditPoint> ManipulationPoints
        {
            get
            {
                if (this.manipulationPoints == null || !this.manipulationPoints.Any(p => p.IsManipulating))
                {
                    this.manipulationPoints = this.CreateManipulationPoints();
                }

                return this.manipulationPoints;
            }
        }

        private List<IConnectionEditPoint> CreateManipulationPoints()
        {
            {
                var points = new List<IConnectionEditPoint> { new ConnectionEditPoint(this, ManipulationPointType.First, this.startPoint) };
                if (this.connectionType == ConnectionType.Bezier && this.connectionPoints.Count >= 2)
                {
                    points.Add(new ConnectionEditPoint(this, ManipulationPointType.BezierStartHandle, this.connectionPoints[0]));
                    points.Add(new ConnectionEditPoint(this, ManipulationPointType.BezierEndHandle, this.connectionPoints[1]));
                }
                else
                {
                    points.AddRange(this.connectionPoints.Select(p => new ConnectionEditPoint(this, ManipulationPointType.Intermediate, p)));
                }

                points.Add(new ConnectionEditPoint(this, ManipulationPointType.Last, this.endPoint));
                return points;
            }
        }

        public void ActivateManipulationPoint(IConnectionEditPoint point)
        {
            if (this.ManipulationPointActivated != null)
            {
                this.ManipulationPointActivated(this, new ManipulationPointActivatedEventArgs<IConnectionEditPoint>(point));
            }
        }

        public void Attach(IConnector sourceConnector, IConnector targetConnector)
        {
            if (sourceConnector != null)
            {
                this.sourceConnectorPosition = sourceConnector.Name;
                this.Source = sourceConnector.Shape;
            }

            if (targetConnector != null)
            {
                this.targetConnectorPosition = targetConnector.Name;
                this.Target = targetConnector.Shape;
            }

            this.Update(false);
        }

        /// <summary>
        /// Puts each end that is on a shape on the shape's connector: a named one, or for "Auto" the side facing the other end (or the outline point towards it when the shape glides).
        /// </summary>
        public void Update(bool isManipulating)
        {
            if (this.source != null)
            {
                Point towards = this.connectionPoints.Count > 0 ? this.connectionPoints[0] : (this.target != null ? this.target.Bounds.Center() : this.endPoint);
                this.StartPoint = this.GetEndPoint(this.source, this.sourceConnectorPosition, towards, true);
            }

            if (this.target != null)
            {
                Point towards = this.connectionPoints.Count > 0 ? this.connectionPoints[this.connectionPoints.Count - 1] : (this.source != null ? this.source.Bounds.Center() : this.startPoint);
                this.EndPoint = this.GetEndPoint(this.target, this.targetConnectorPosition, towards, false);
            }

            this.UpdateLayoutBounds();
        }

        /// <summary>
        /// Moves the ends and the connection points while a handle is dragged; the points are given from the connection's position.
        /// </summary>
        public void UpdateDeferredGeometry(Point startPoint, Point endPoint, Point[] connectionPoints)
        {
            Point origin = this.Position;
            this.isUpdatingLayout = true;
            try
            {
                this.StartPoint = new Point(origin.X + startPoint.X, origin.Y + startPoint.Y);
                this.EndPoint = new Point(origin.X + endPoint.X, origin.Y + endPoint.Y);
                this.SetConnectionPoints(connectionPoints.Select(p => new Point(origin.X + p.X, origin.Y + p.Y)));
            }
            finally
            {
                this.isUpdatingLayout = false;
            }

            this.Invalidate();
        }

        public void UpdateVisualState()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Whether one of the connection's straight pieces crosses or lies in the rectangle.
        /// </summary>
        public bool HitTest(PointF point)
        {
            double radius = DiagramConstants.SelectionHitTestRadius / 2;
            return new Rect(point.X - radius, point.Y - radius, 2 * radius, 2 * radius).IntersectsLine(this.AllPoints());
        }

        public override SerializationInfo Serialize()
        {
            SerializationInfo info = base.Serialize();
            info.Merge(((IConnection)this).GetSerializationInfo());
            info.OwnerType = this.GetType();
            if (this.connectionPoints.Count > 0)
            {
                info["ConnectionPoints"] = string.Join(" ", this.connectionPoints.Select(p => p.ToInvariant()));
            }

            return info;
        }

        public override void Deserialize(SerializationInfo info)
        {
            base.Deserialize(info);
            ((IConnection)this).SetFromSerializationInfo(info);
            if (info["ConnectionPoints"] != null)
            {
                this.SetConnectionPoints(info["ConnectionPoints"].ToString().Split(' ').Select(p => p.ToPoint()).Where(p => p.HasValue).Select(p => p.Value));
            }
        }

        public override bool HitTest(System.Drawing.Point point)
        {
            return false;
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            var g = (Graphics)graphics.UnderlayGraphics;
            Point origin = this.Position;
            PointF[] points = this.AllPoints().Select(p => new PointF((float)(p.X - origin.X), (float)(p.Y - origin.Y))).ToArray();
            Brush stroke = this.Stroke ?? Brushes.Black;
            using (var pen = new Pen(stroke, (float)Math.Max(1, this.StrokeThickness)))
            {
                if (this.IsSelected)
                {
                    pen.Color = Color.SteelBlue;
                }

                // Only a Bezier with exactly two connection points is drawn as a curve; any other
                // type, Spline included, is drawn as straight segments here, unlike the library,
                // which draws a Spline as a smooth curve through its points.
                if (this.connectionType == ConnectionType.Bezier && points.Length == 4)
                {
                    g.DrawBezier(pen, points[0], points[1], points[2], points[3]);
                }
                else if (points.Length > 1)
                {
                    g.DrawLines(pen, points);
                }

                if (points.Length > 1 && this.TargetCapType != CapType.None)
                {
                    DrawArrow(g, pen, points[points.Length - 2], points[points.Length - 1], this.TargetCapSize, this.TargetCapType == CapType.ArrowFilled);
                }

                if (points.Length > 1 && this.SourceCapType != CapType.None)
                {
                    DrawArrow(g, pen, points[1], points[0], this.SourceCapSize, this.SourceCapType == CapType.ArrowFilled);
                }
            }
        }

        private static void DrawArrow(Graphics g, Pen pen, PointF from, PointF to, SizeF size, bool filled)
        {
            double length = Math.Sqrt(((to.X - from.X) * (to.X - from.X)) + ((to.Y - from.Y) * (to.Y - from.Y)));
            if (length < 1)
            {
                return;
            }

            float ux = (float)((to.X - from.X) / length);
            float uy = (float)((to.Y - from.Y) / length);
            var left = new PointF(to.X - (ux * size.Width) - (uy * size.Height / 2), to.Y - (uy * size.Width) + (ux * size.Height / 2));
            var right = new PointF(to.X - (ux * size.Width) + (uy * size.Height / 2), to.Y - (uy * size.Width) - (ux * size.Height / 2));
            if (filled)
            {
                using (var brush = new SolidBrush(pen.Color))
                {
                    g.FillPolygon(brush, new[] { to, left, right });
                }
            }
            else
            {
                g.DrawLines(pen, new[] { left, to, right });
            }
        }

        private Point GetEndPoint(IShape shape, string connectorName, Point towards, bool isSource)
        {
            IConnector connector = ShapeUtilities.GetConnector(shape, connectorName);
            if (connector == null || connector.Name == ShapeUtilities.AutoConnectorName)
            {
                if (shape.UseGlidingConnector)
                {
                    connector = ShapeUtilities.GetConnector(shape, ShapeUtilities.AutoConnectorName);
                    this.SetConnectorResult(isSource, connector);
                    return ShapeUtilities.GetGlidingPoint(shape, towards);
                }

                connector = ShapeUtilities.GetFacingConnector(shape, towards);
            }

            this.SetConnectorResult(isSource, connector);
            return connector == null ? shape.Bounds.Center() : connector.AbsolutePosition;
        }

        private void SetConnectorResult(bool isSource, IConnector connector)
        {
            if (isSource)
            {
                this.SourceConnectorResult = connector;
            }
            else
            {
                this.TargetConnectorResult = connector;
            }
        }

        /// <summary>
        /// Places the element over the rectangle around its points, with room for the end marks.
        /// </summary>
        private void UpdateLayoutBounds()
        {
            if (this.isUpdatingLayout)
            {
                return;
            }

            this.isUpdatingLayout = true;
            try
            {
                Rect bounds = this.BoundsWithoutTransform;
                bounds.Inflate(Margin, Margin);
                this.Position = bounds.Position();
                this.Width = bounds.Width;
                this.Height = bounds.Height;
                this.OnPropertyChanged("Bounds");
                this.Invalidate();
            }
            finally
            {
                this.isUpdatingLayout = false;
            }
        }
    }
}
