// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDrawingService
    {
        event EventHandler<DrawingEventArgs> Drawing;

        IGeometryShape ActiveShape { get; }

        IEnumerable<Point> AnchorPoints { get; }

        IEnumerable<Point> ControlPoints { get; }

        bool IsDrawing { get; }

        void InitializeDraw(IGeometryShape activeShape, string toolName);

        void StartDraw();

        bool DrawPoints(Point? anchorPoint, Point? controlPoint, bool isUndoable = false);

        void CompleteDraw();

        void SetState(IGeometryShape shape, IEnumerable<Point> anchorPoints, IEnumerable<Point> controlPoints);

        void RemoveLastControlPoint();

        void RemoveLastAnchorPoint();

        Geometry CreateHandlesGeometry(Point startPoint, Point endPoint, FillRule fillRule);

        Geometry CreateShapeGeometry(IEnumerable<DrawingToolSegment> segments, DrawingShapeInfo shapeInfo);

        DrawCommand CreateDrawCommand(IGeometryShape shape, DrawingState oldState, DrawingState newState, bool isComplete, bool isUndoable, DrawingShapeInfo shapeInfo);

        void ClearPoints();
    }
}
