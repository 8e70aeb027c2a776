/*
 * Collects anchor and control points for a geometry shape being drawn with a tool, and turns them
 * into path geometry and undoable draw commands. A caller sets the shape and tool with
 * InitializeDraw, starts with StartDraw, adds points through DrawPoints and finishes with
 * CompleteDraw. Each accepted point, and the completion, raises Drawing with the current points,
 * but only while an active shape is set and a handler is attached. CreateDrawCommand builds old
 * and new geometry through CreateShapeGeometry, and its undo and redo write points back through
 * SetState.
 */
namespace Telerik.Windows.Diagrams.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using Telerik.WinControls.UI.Diagrams.MissingTypes;

	public class DrawingService : GraphServiceBase, IDrawingService
	{
		private readonly IList<Point> anchorPoints = new List<Point>();
		private readonly IList<Point> controlPoints = new List<Point>();
		/// <summary>
		/// Tool name given to InitializeDraw and forwarded in every Drawing event.
		/// </summary>
		private string currentTool;

		public DrawingService(IGraphInternal graph)
			: base(graph)
		{
		}

		public event EventHandler<DrawingEventArgs> Drawing;

		public IGeometryShape ActiveShape { get; private set; }

		public IEnumerable<Point> AnchorPoints
		{
			get
			{
				return this.anchorPoints;
			}
		}

		public IEnumerable<Point> ControlPoints
		{
			get
			{
				return this.controlPoints;
			}
		}

		public bool IsDrawing
		{
			get;
			private set;
		}

		public virtual void InitializeDraw(IGeometryShape activeShape, string toolName)
		{
			this.currentTool = toolName;
			this.ActiveShape = activeShape;
		}

		public virtual void StartDraw()
		{
			this.IsDrawing = true;
			// Points from an earlier drawing are discarded, but the shape and tool set by
			// InitializeDraw are kept.
			this.ClearPoints();
		}

		/// <summary>
		/// Returns false and raises nothing when no drawing is in progress or both points are null.
		/// Otherwise it stores the given points and raises a non-final Drawing event.
		/// </summary>
		public virtual bool DrawPoints(Point? anchorPoint, Point? controlPoint, bool isUndoable = false)
		{
			var result = false;
			if (this.IsDrawing)
			{
				if (anchorPoint != null)
				{
					this.anchorPoints.Add((Point)anchorPoint);
					result = true;
				}

				if (controlPoint != null)
				{
					this.controlPoints.Add((Point)controlPoint);
					result = true;
				}

				if (result)
				{
					this.OnDrawing(false, isUndoable);
				}
			}

			return result;
		}

		public virtual void CompleteDraw()
		{
			if (this.IsDrawing)
			{
				// The final event is raised while the points and active shape are still set,
				// because OnDrawing reads both. Clearing them first would send no event.
				this.OnDrawing(true, false);
				this.IsDrawing = false;
				this.ClearPoints();
				this.ActiveShape = null;
			}
		}

		/// <summary>
		/// Sets the state of draw service (useful for the undo/redo drawing)
		/// </summary>
		public void SetState(IGeometryShape shape, IEnumerable<Point> anchorPoints, IEnumerable<Point> controlPoints)
		{
			this.ActiveShape = shape;
			this.anchorPoints.Clear();
			this.controlPoints.Clear();
			this.anchorPoints.AddRange(anchorPoints);
			this.controlPoints.AddRange(controlPoints);
			// The event is marked complete when no drawing is in progress, so undo or redo applied
			// after CompleteDraw reports a finished shape.
			var isComplete = !this.IsDrawing;
			this.OnDrawing(isComplete, false);
		}

		public void RemoveLastControlPoint()
		{
			if (this.controlPoints.Count > 0)
			{
				this.controlPoints.RemoveLast();
			}
		}

		public void RemoveLastAnchorPoint()
		{
			if (this.anchorPoints.Count > 0)
			{
				this.anchorPoints.RemoveLast();
			}
		}

		/// <summary>
		/// Builds a one-segment straight line from startPoint to endPoint.
		/// </summary>
		public Geometry CreateHandlesGeometry(Point startPoint, Point endPoint, FillRule fillRule)
		{
			var pathGeometry = new PathGeometry() { FillRule = fillRule };
			var pathFigure = new PathFigure() { StartPoint = startPoint };
			var lineSegment = new LineSegment() { Point = endPoint };
			pathFigure.Segments.Add(lineSegment);
			pathGeometry.Figures.Add(pathFigure);
			return pathGeometry;
		}

		public Geometry CreateShapeGeometry(IEnumerable<DrawingToolSegment> segments, DrawingShapeInfo shapeInfo)
		{
			// Without segments there is no geometry, and callers receive null.
			if (segments.Count() == 0)
			{
				return null;
			}

			var pathGeometry = new PathGeometry() { FillRule = shapeInfo.FillRule };
			var pathFigure = new PathFigure() { IsFilled = shapeInfo.IsShapeFilled, IsClosed = shapeInfo.IsShapeClosed };
			pathGeometry.Figures.Add(pathFigure);

			// Points are shifted by the normalization point so the geometry is relative to it.
			// CreateDrawCommand places the shape's Position at that same point.
			var normalizationPoint = DrawingToolSegment.GetNormalizationPoint(segments);
			pathFigure.StartPoint = segments.First().AnchorPoint1.Substract(normalizationPoint);
			// Only complete segments add path segments, while the start point always comes from
			// the first segment's first anchor.
			pathFigure.Segments.AddRange(segments.Where(s => s.IsComplete).Select(s => s.GetPathSegment(normalizationPoint)));
			if (pathFigure.Segments.Count == 0)
			{
				// A zero-length line keeps the figure non-empty while no segment is complete yet.
				pathFigure.Segments.Add(new LineSegment() { Point = pathFigure.StartPoint });
			}

			return pathGeometry;
		}

		public DrawCommand CreateDrawCommand(IGeometryShape shape, DrawingState oldState, DrawingState newState, bool isComplete, bool isUndoable, DrawingShapeInfo shapeInfo)
		{
			// Both geometries are built when the command is created, so redo and undo only assign
			// precomputed values.
			var newSegments = DrawingToolSegment.GetSegments(newState.AnchorPoints, newState.ControlPoints);
			var normalizationPoint = DrawingToolSegment.GetNormalizationPoint(newSegments);
			Geometry newGeometry = this.CreateShapeGeometry(newSegments, shapeInfo);
			Action<object> redoOperation = (p) =>
				{
					shape.Geometry = newGeometry;
					shape.Position = normalizationPoint;
					// Redo writes the new points back into the service only for an undoable step
					// of a drawing still in progress. Undo always restores the old points.
					if (isUndoable && !isComplete)
					{
						this.SetState(shape, newState.AnchorPoints, newState.ControlPoints);
					}
				};
			var oldSegments = DrawingToolSegment.GetSegments(oldState.AnchorPoints, oldState.ControlPoints);
			var previousNormalizationpoint = DrawingToolSegment.GetNormalizationPoint(oldSegments);
			Geometry oldGeometry = this.CreateShapeGeometry(oldSegments, shapeInfo);
			Action<object> undoOperation = (p) =>
				{
					shape.Geometry = oldGeometry;
					shape.Position = previousNormalizationpoint;
					this.SetState(shape, oldState.AnchorPoints, oldState.ControlPoints);
				};
			var drawCommand = new DrawCommand("DrawShape", shape, isComplete, oldState, newState, redoOperation, undoOperation);

			return drawCommand;
		}

		public void ClearPoints()
		{
			this.anchorPoints.Clear();
			this.controlPoints.Clear();
		}

		private void OnDrawing(bool isComplete = false, bool isUndoable = false)
		{
			var handler = this.Drawing;
			if (handler != null)
			{
				// Without an active shape no event is raised, so calls after CompleteDraw clears
				// the shape send nothing.
				if (this.ActiveShape != null)
				{
					handler.Invoke(this, new DrawingEventArgs(this.ActiveShape, this.AnchorPoints, this.ControlPoints, isComplete, isUndoable, this.currentTool));
				}
			}
		}
	}
}
