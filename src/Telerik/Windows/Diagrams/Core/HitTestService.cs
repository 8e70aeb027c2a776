/*
 * Answers diagram hit-testing queries by filtering the graph's shapes and connections to enabled
 * (and, in most queries, visible) ones, then testing them against the mouse, a point or a
 * rectangle. Shape tests account for rotation through RenderTransformOrigin and RotationAngle.
 * Connection tests use each connection's own HitTest or, for rectangles, a polyline intersection
 * chosen by connection type. GetItemsNearPoint feeds GetTopItemNearPoint, and GetItemsUnderRect
 * merges the two rectangle queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.MissingTypes;

namespace Telerik.Windows.Diagrams.Core
{
	public class HitTestService : GraphServiceBase, IHitTestService
	{
		public HitTestService( IGraphInternal graph )
			: base( graph )
		{
		}

		public IShape ShapeUnderMouse
		{
			get
			{
				// Relies on each shape's own IsMouseOver state rather than a coordinate test, so
				// the first match in Graph.Shapes order wins, not the one with the highest ZIndex.
				return Graph.Shapes.FirstOrDefault( x => x.IsMouseOver && x.IsEnabled && x.Visibility == ElementVisibility.Visible );
			}
		}

		public IDiagramItem ItemUnderMouse
		{
			get
			{
				var radElement = ( RadElement )Graph;
				// Converts the screen cursor position into the graph element's coordinates for
				// HitTest; the cast above requires the graph to be a RadElement.
				var mousePos = radElement.PointFromScreen( Control.MousePosition );
				var items = new List<RadElement>();
				foreach ( var diagramItem in Graph.DiagramItems() )
				{
					var e = diagramItem as RadElement;
					if ( e != null && e.HitTest( mousePos ) )
						items.Add( e );
				}

				var topZIndex = int.MinValue;
				var topIndex = -1;
				for ( var i = 0; i < items.Count; i++ )
				{
					// Strict less-than lets an equal ZIndex replace the current pick, so ties go
					// to the later item: ZIndex values 2, 5, 5 select index 2.
					if ( items[i].ZIndex < topZIndex )
						continue;
					topZIndex = items[i].ZIndex;
					topIndex = i;
				}

				if ( topIndex != -1 )
					return ( IDiagramItem )items[topIndex];

				return null;
			}
		}

		public IEnumerable<IShape> GetTopShapesUnderPoint( Point point )
		{
			var shapesUnderMouse =
				Graph.Shapes.Where( x => x.IsEnabled && x.Visibility == ElementVisibility.Visible && x.Bounds.Contains( point, x.RenderTransformOrigin, x.RotationAngle ) ).ToArray();
			// Max throws on an empty sequence, so the empty case returns early.
			if ( !shapesUnderMouse.Any() )
				return shapesUnderMouse;

			var maxZIndex = shapesUnderMouse.Max( s => s.ZIndex );
			return shapesUnderMouse.Where( s => s.ZIndex == maxZIndex );
		}

		public IEnumerable<IConnection> GetTopConnectionsUnderPoint( Point point )
		{
			// Yields every enabled, visible connection hit at the point, with no ZIndex filtering;
			// the query is deferred until enumerated.
			var connections
				= from c in Graph.Connections
				  where c.IsEnabled && c.Visibility == ElementVisibility.Visible && c.HitTest( point.ToWinPoint() )
				  select c;
			return connections;
		}

		public IEnumerable<IShape> GetShapesNearPoint( Point point, double delta )
		{
			return Graph.Shapes.Where( x => x.IsEnabled && x.Bounds.InflateRect( delta ).Contains( point, x.RenderTransformOrigin, x.RotationAngle ) );
		}

		public IEnumerable<IDiagramItem> GetItemsNearPoint( Point point, double delta )
		{
			var shapes = new List<IDiagramItem>();
			shapes.AddRange( GetShapesNearPoint( point, delta ) );

			// Connections are tested in a square of side delta centred on the point: point (10,10)
			// with delta 4 gives corners (8,8) and (12,12).
			var halfDelta = delta / 2;
			shapes.AddRange( GetConnectionsUnderRect( new Rect( new Point( point.X - halfDelta, point.Y - halfDelta ),
				new Point( point.X + halfDelta, point.Y + halfDelta ) ) ) );
			return shapes;
		}

		public IDiagramItem GetTopItemNearPoint( Point point, double delta )
		{
			var items = GetItemsNearPoint( point, delta );
			// OrderBy is stable and connections follow shapes in the list, so on equal ZIndex a
			// connection wins over a shape; empty input yields null.
			return items.OrderBy( x => x.ZIndex ).LastOrDefault();
		}

		public IEnumerable<IShape> GetShapesUnderRect( Rect rect )
		{
			// Contains mode needs the shape's actual bounds wholly inside rect; otherwise any
			// overlap with the rotated bounds counts.
			if ( Graph.RectSelectionMode == RectangularSelectionMode.Contains )
			{
				return Graph.Shapes.Where( x => x.IsEnabled && x.Visibility == ElementVisibility.Visible && rect.Contains( x.GetActualBounds( true ) ) );
			}
			return
				Graph.Shapes.Where(
					x => x.IsEnabled && x.Visibility == ElementVisibility.Visible && x.Bounds.IntersectsWith( x.RenderTransformOrigin, rect, x.RotationAngle ) );
		}

		public IEnumerable<IConnection> GetConnectionsUnderRect( Rect rect )
		{
			var connections = new List<IConnection>();

			foreach ( var connection in
				Graph.Connections.Where( connection => connection.IsEnabled && connection.Visibility == ElementVisibility.Visible ) )
			{
				// Full containment accepts the connection without the per-type path test.
				if ( rect.Contains( connection.Bounds ) )
				{
					connections.Add( connection );
					continue;
				}

				switch ( connection.ConnectionType )
				{
					case ConnectionType.Polyline:
						// Builds the whole path (start, intermediate points, end) so every segment
						// is tested against rect.
						var points = new List<Point>( connection.ConnectionPoints );
						points.Insert( 0, connection.StartPoint );
						points.Add( connection.EndPoint );
						if ( rect.Contains( connection.Bounds ) || RectExtensions.IntersectsLine( rect, points ) )
							connections.Add( connection );
						break;

					case ConnectionType.Bezier:
						var p = new Point[4];
						p[0] = connection.StartPoint;
						// Inner control points lie BezierTension of the way from each endpoint
						// toward ConnectionPoints[0] and [1], so at least two connection points
						// are needed; the curve is then sampled into a polyline for the line test.
						p[1] = Utils.Lerp( connection.StartPoint, connection.ConnectionPoints[0], connection.BezierTension );
						p[2] = Utils.Lerp( connection.EndPoint, connection.ConnectionPoints[1], connection.BezierTension );
						p[3] = connection.EndPoint;
						var pt = Utils.ApproximateBezierCurve( p, 30 );
						if ( rect.IntersectsLine( pt.ToList() ) )
							connections.Add( connection );
						break;

					case ConnectionType.Spline:
						var geometry = connection.Geometry as PathGeometry;
						if ( !geometry.Figures.Any() )
							return connections;
						var polylineSegments = geometry.Figures[geometry.Figures.Count - 1].Segments.OfType<PolyLineSegment>().ToArray();
						var pointsCollection = polylineSegments.Any() ? polylineSegments.First().Points : new PointCollection { connection.EndPoint };
						var newPoints = pointsCollection.ToList().Clone().ToList();
						newPoints.Insert( 0, geometry.Figures[0].StartPoint );
						// Spline geometry points are relative to the connection's Position, so
						// rect is shifted into that frame before testing.
						var newRect = new Rect( rect.X - connection.Position.X, rect.Y - connection.Position.Y, rect.Width, rect.Height );
						if ( newRect.IntersectsLine( newPoints ) )
							connections.Add( connection );
						break;
				}
			}
			return connections;
		}

		public IEnumerable<IDiagramItem> GetItemsUnderRect( Rect rect )
		{
			// Union drops duplicates and keeps shapes ahead of connections.
			return GetShapesUnderRect( rect ).Cast<IDiagramItem>().Union( GetConnectionsUnderRect( rect ) );
		}
	}
}
