/*
 * Lets the user drag an end point of a diagram connection to attach it to a shape or detach it,
 * recording the whole gesture as one undoable composite command. Once ActiveManipulationPoint is
 * set, the first mouse move calls StartManipulate, which opens the composite and, when that end is
 * already attached, runs a detaching command inside it. Later moves send positions to the
 * manipulation point service and highlight the nearest connector. Mouse up completes the
 * manipulation, adds an attach or detach command and completes the composite; a failed completion
 * or the Escape key undoes what was recorded. Both paths end in CompleteToolAction, which clears
 * the shared state before the next gesture.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Telerik.WinControls.UI.Diagrams.MissingTypes;
    using Telerik.WinControls.UI.Diagrams;

public class ConnectionManipulationTool : ToolBase, IMouseListener, IKeyboardListener
{
    public const string ToolName = "ConnectionManipulation Tool";

    /// <summary>
    /// Undo unit for the current gesture: created in StartManipulate, completed in MouseUp, undone
    /// by UndoToolAction and set back to null by CompleteToolAction.
    /// </summary>
    private CompositeAsyncStateCommand manipulateCommand;
    /// <summary>
    /// Set only in Initialize, and every service property below reads from it, so Initialize must
    /// run before any mouse or key handling.
    /// </summary>
    private IGraphServiceLocator serviceLocator;

    public ConnectionManipulationTool()
        : base(ToolName)
    {
    }

    /// <summary>
    /// The point being dragged. MouseMove does nothing until it and its Connection are non-null,
    /// and CompleteToolAction clears it. Its Type picks the end: First means the source end
    /// ("Change Source"), any other type means the target end.
    /// </summary>
    public IConnectionEditPoint ActiveManipulationPoint { get; set; }

    private IManipulationPointService ManipulationService
    {
        get { return this.serviceLocator.ManipulationPointService; }
            }

    private IUndoRedoService UndoRedoService
    {
        get { return this.serviceLocator.UndoRedoService; }
            }

    private ISelectionService<IDiagramItem> SelectionService
    {
        get { return this.serviceLocator.SelectionService; }
            }

    private ISnappingService SnappingService
    {
        get { return this.serviceLocator.SnappingService; }
            }

    public virtual bool MouseDoubleClick(PointerArgs e)
    {
        return false;
    }

    /// <summary>
    /// Once the guard passes, this returns true even when the service refuses to start, so the move
    /// counts as handled while a point is active.
    /// </summary>
    public virtual bool MouseMove(PointerArgs e)
    {
        if (!this.IsActive || this.ActiveManipulationPoint == null ||
            this.ActiveManipulationPoint.Connection == null)
        {
            return false;
        }

        // Short-circuit: StartManipulate runs only while no manipulation is in progress, so the
        // composite is created once per gesture.
        if (this.ManipulationService.IsManipulating ||
            this.StartManipulate(e.TransformedPoint))
        {
            // Bezier handles are hidden while the end moves; MouseUp makes them visible again.
            if (this.ActiveManipulationPoint.Connection.ConnectionType == ConnectionType.Bezier)
            {
                this.ActiveManipulationPoint.Connection.ManipulationPoints.ForEach(
                    m => m.Visibility = Telerik.WinControls.ElementVisibility.Collapsed);
            }

            Point p;

            // With grid snapping on, the pointer is still used unsnapped when it falls inside any
            // shape's bounds inflated by 10, so the end can reach connectors that are not on the
            // grid.
            if (this.Graph.IsSnapToGridEnabled)
            {
                if (this.Graph.Shapes.Any(s =>
                {
                    var r = RectExtensions.InflateRect(s.Bounds, 10);
                    return r.Contains(e.TransformedPoint);
                }))
                {
                    this.ManipulationService.Manipulate(e.TransformedPoint);
                }
                else
                {
                    p = this.SnappingService.SnapPoint(e.TransformedPoint);
                    this.ManipulationService.Manipulate(p);
                }
            }
            else
            {
                this.ManipulationService.Manipulate(e.TransformedPoint);
            }

            // When the source end (First) is dragged, the target's connector result is passed, and
            // the other way round. The connector activated here is what MouseUp later reads from
            // Graph.ActiveConnector.
            var connector = this.ActiveManipulationPoint.Type != ManipulationPointType.First
                ? this.ActiveManipulationPoint.Connection.SourceConnectorResult
                : this.ActiveManipulationPoint.Connection.TargetConnectorResult;
            ConnectionUtilities.ActivateNearestConnector(this.Graph, connector, this.ActiveManipulationPoint.Connection.ConnectionType, e.TransformedPoint);
        }

        return true;
    }

    /// <summary>
    /// Always returns false, whether or not the tool was active.
    /// </summary>
    public virtual bool MouseUp(PointerArgs e)
    {
        if (this.IsActive)
        {
            if (this.ManipulationService.IsManipulating)
            {
                if (this.ActiveManipulationPoint.Connection.ConnectionType == ConnectionType.Bezier)
                {
                    this.ActiveManipulationPoint.Connection.ManipulationPoints.ForEach(
                        m => m.Visibility = Telerik.WinControls.ElementVisibility.Visible);
                }

                // On success the end counts as attached if a connector is active or a shape lies
                // within the hit-test radius of the release point, and detached otherwise. The
                // resulting command runs and joins the composite as its last child before the
                // composite is completed.
                if (this.ManipulationService.CompleteManipulation(e.TransformedPoint))
                {
                    var connectableShape = this.Graph.ActiveConnector?.Shape ?? this.serviceLocator.HitTestService.GetShapesNearPoint(
                        e.TransformedPoint,
                        DiagramConstants.SelectionHitTestRadius).FirstOrDefault();
                    ManipulationStatus status = connectableShape == null ? ManipulationStatus.Detached : ManipulationStatus.Attached;

                    ManipulationEventArgs args = new ManipulationEventArgs(this.ActiveManipulationPoint, this.Graph.ActiveConnector, e.TransformedPoint, status);
                    var command = ConnectionTool.GetManipulationCommand(args);
                    if (command != null)
                    {
                        command.Execute(null);
                        this.manipulateCommand?.AddCommand(command);
                        this.manipulateCommand.Complete(true, Enumerable.Empty<object>());
                    }
                }
                else
                {
                    // Completion failed, so the composite is rolled back, including any detach
                    // that StartManipulate already executed.
                    this.UndoToolAction();
                }
            }

            // Runs on every release while the tool is active, manipulating or not, so state is
            // always cleared and control returns to the primary tool.
            this.CompleteToolAction();
            this.ToolService.ActivatePrimaryTool();
        }

        return false;
    }

    /// <summary>
    /// Escape cancels the gesture by undoing the composite and clearing state; unlike MouseUp, this
    /// does not switch back to the primary tool.
    /// </summary>
    public virtual bool KeyDown(KeyArgs key)
    {
        if (!this.IsActive)
        {
            return false;
        }

        if (key.Key == System.Windows.Forms.Keys.Escape)
        {
            this.UndoToolAction();
            return true;
        }

        return false;
    }

    public virtual bool KeyUp(KeyArgs key)
    {
        return false;
    }

    public override void Initialize(IGraphServiceLocator serviceLocator)
    {
        this.serviceLocator = serviceLocator;
    }

    /// <summary>
    /// Removes the intermediate connection point inside a 10x10 square centred on p, for polyline
    /// and spline connections only. For example, p=(50,50) tests the square from (45,45) to
    /// (55,55). If several points fall inside, the loop keeps the last matching index. The change
    /// runs through the undo/redo service: redo applies newPoints and undo restores oldPoints.
    /// </summary>
    private void RemovePoint(IConnection connection, Point p)
    {
        if (connection.ConnectionType == ConnectionType.Polyline ||
            connection.ConnectionType == ConnectionType.Spline)
        {
            // With no intermediate points there is nothing to remove.
            if (!connection.ConnectionPoints.Any())
            {
                return;
            }

            var pointRect = new Rect(new Point(p.X - 5, p.Y - 5), new System.Windows.Size(10, 10));
            int indexToRemove = -1;

            for (int i = 0; i < connection.ConnectionPoints.Count; i++)
            {
                if (pointRect.Contains(connection.ConnectionPoints[i]))
                {
                    indexToRemove = i;
                }
            }

            if (indexToRemove > -1)
            {
                var oldPoints = connection.ConnectionPoints.Clone();
                var newPoints = connection.ConnectionPoints.Clone();
                newPoints.RemoveAt(indexToRemove);
                var command = new UndoableDelegateCommand("Modify Connection Points", x =>
                {
                    ConnectionUtilities.SetConnectionPoints(connection, newPoints);
                    connection.Update(false);
                },
                x =>
                {
                    ConnectionUtilities.SetConnectionPoints(connection, oldPoints);
                    connection.Update(false);
                });
                this.UndoRedoService.ExecuteCommand(command);
            }
        }
    }

    /// <summary>
    /// Inserts p as a new intermediate point where it lies on the connection's path. The change is
    /// an undoable command that also sets IsModified, and undo restores the earlier points and
    /// IsModified value. Polyline and Spline are handled; Bezier and every other type throw.
    /// </summary>
    private void AddPoint(IConnection connection, Point p)
    {
        // The spline geometry points are relative to the connection's Position, so the spline hit
        // test uses this offset point. For example, p=(120,80) with Position (100,50) gives
        // (20,30).
        var relativePoint = new Point(p.X - connection.Position.X, p.Y - connection.Position.Y);

        switch (connection.ConnectionType)
        {
            case ConnectionType.Polyline:
                // StartPoint and EndPoint are placed around the intermediate points so every
                // segment is tested against the 16x16 square around p, including the first and
                // last.
                var allPoints = new List<Point>(connection.ConnectionPoints);
                allPoints.Insert(0, connection.StartPoint);
                allPoints.Add(connection.EndPoint);
                // Captured before the command is built so that undo can restore it.
                var oldIsModified = connection.IsModified;

                var pointRect = new Rect(new Point(p.X - 8, p.Y - 8), new System.Windows.Size(16, 16));
                
                int index = RectExtensions.IntersectsLineAtIndex(pointRect, allPoints);
                if (index > -1)
                {
                    var oldPoints = connection.ConnectionPoints.Clone();
                    var newPoints = connection.ConnectionPoints.Clone();
                    newPoints.Insert(index, p);
                    var command = new UndoableDelegateCommand("Modify Connection Points", x =>
                            {
                                ConnectionUtilities.SetConnectionPoints(connection, newPoints);
                                connection.IsModified = true;
                                connection.Update(false);
                            },
                            x =>
                            {
                                ConnectionUtilities.SetConnectionPoints(connection, oldPoints);
                                connection.IsModified = oldIsModified;
                                connection.Update(false);
                            });
                    this.UndoRedoService.ExecuteCommand(command);
                }

                break;
            case ConnectionType.Bezier:
            default:
                throw new InvalidOperationException("Adding an additional point to the Bezier type is not supported for now.");
            case ConnectionType.Spline:
                // Spline points come from the last figure of the geometry: the first
                // PolyLineSegment's points, or only EndPoint if there is none, with the figure's
                // start prepended. All of them are relative to Position.
                var path = connection.Geometry as PathGeometry;
                var initialPathFigure = path.Figures[path.Figures.Count - 1];
                var polyLineSegments = initialPathFigure.Segments.OfType<PolyLineSegment>();

                List<Point> manyPoints = polyLineSegments.Any()
                    ? polyLineSegments.First().Points
                    : new PointCollection { connection.EndPoint };
                manyPoints.Insert(0, initialPathFigure.StartPoint);

                // Snapshot of the curve points, used after the insertions to strip them out again
                // so that only the connection points and p remain, in curve order.
                var knotPoints = manyPoints.Clone();
                var pRect = new Rect(new Point(relativePoint.X - 8, relativePoint.Y - 8), new System.Windows.Size(16, 16));
                int i = RectExtensions.IntersectsLineAtIndex(pRect, manyPoints);
                if (i == -1)
                {
                    return;
                }

                // Add the new point - a candidate 
                manyPoints.Insert(i, p);

                // Each existing connection point, turned into relative coordinates for the test,
                // is placed at the segment it lies near. The loop stops at the first point that
                // matches no segment.
                foreach (var connectionPoint in connection.ConnectionPoints)
                {
                    pRect = new Rect(new Point(connectionPoint.X - connection.Position.X - 8, connectionPoint.Y - connection.Position.Y - 8), new System.Windows.Size(16, 16));
                    i = RectExtensions.IntersectsLineAtIndex(pRect, manyPoints);
                    if (i == -1)
                    {
                        break;
                    }

                    manyPoints.Insert(i, connectionPoint);
                }

                // Remove the knot ones
                knotPoints.ForEach(z => manyPoints.Remove(z));

                // Find the added one and insert it at its index
                int newPointIndex = manyPoints.IndexOf(p);
                if (newPointIndex == -1)
                {
                    return;
                }

                // newPointIndex counts the connection points that come before p along the curve.
                // Inserting there keeps ConnectionPoints in curve order when every point was
                // placed. For example, if the stripped list is [c0, p, c1], p goes in at index 1.
                var oldPointsClone = connection.ConnectionPoints.Clone();
                var newPointsClone = connection.ConnectionPoints.Clone();
                var oldModified = connection.IsModified;
                newPointsClone.Insert(newPointIndex, p);
                var pscommand = new UndoableDelegateCommand("Modify Connection Points", x =>
                {
                    ConnectionUtilities.SetConnectionPoints(connection, newPointsClone);
                    connection.IsModified = true;
                    connection.Update(false);
                },
                x =>
                {
                    ConnectionUtilities.SetConnectionPoints(connection, oldPointsClone);
                    connection.IsModified = oldModified;
                    connection.Update(false);
                });
                this.UndoRedoService.ExecuteCommand(pscommand);
                break;
        }
    }

    /// <summary>
    /// The undo is skipped when the composite is missing or empty, for example when Escape comes
    /// before any manipulation started. State is cleared either way.
    /// </summary>
    private void UndoToolAction()
    {
        if (this.manipulateCommand != null && this.manipulateCommand.Commands.Count() > 0)
        {
            this.manipulateCommand.Undo(null);
        }

        this.CompleteToolAction();
    }

    /// <summary>
    /// Drops the composite reference without undoing it and clears ActiveManipulationPoint so later
    /// moves are ignored. It also ends the service's manipulation, removes connector highlights and
    /// refreshes adorners.
    /// </summary>
    private void CompleteToolAction()
    {
        this.manipulateCommand = null;

        this.ActiveManipulationPoint = null;

        this.ManipulationService.CleanManipulation();

        ConnectionUtilities.DeactivateConnectors(this.Graph);

        this.Graph.UpdateAdorners();
    }

    /// <summary>
    /// Opens a composite named after the dragged end and executes it through the undo/redo service,
    /// so later child commands join one undo step. The first child is built from the shape now
    /// attached at that end: Detaching if there is one, Attaching if the end is free. The child
    /// runs immediately only when detaching, but it is added to the composite either way.
    /// </summary>
    private bool StartManipulate(Point currentPoint)
    {
        var started = this.ManipulationService.StartManipulate(currentPoint);
        if (started)
        {
            this.manipulateCommand = new CompositeAsyncStateCommand(this.ActiveManipulationPoint.Type != ManipulationPointType.First ? "Change Target" : "Change Source");
            this.UndoRedoService.ExecuteCommand(this.manipulateCommand, new object[] { });

            var secondaryShape = this.ActiveManipulationPoint.Type != ManipulationPointType.First
                            ? this.ActiveManipulationPoint.Connection.Target
                            : this.ActiveManipulationPoint.Connection.Source;

            ManipulationEventArgs args = new ManipulationEventArgs(
                            this.ActiveManipulationPoint,
                            this.Graph.ActiveConnector,
                            currentPoint,
                            secondaryShape == null ? ManipulationStatus.Attaching : ManipulationStatus.Detaching);
            var command = ConnectionTool.GetManipulationCommand(args);
            if (command != null)
            {
                if (secondaryShape != null)
                {
                    command.Execute(null);
                }

            this.manipulateCommand.AddCommand(command);
            }
        }

        return started;
    }
}
}
