/*
 * Implements the resize and rotate gestures on the current selection, with one instance per handle
 * direction or for rotation, chosen by the tool name. MouseDown snapshots the selection into the
 * rotation or resizing service and opens an undoable composite command. MouseMove then starts the
 * gesture lazily and feeds each pointer position to that service. MouseUp finishes the gesture,
 * hands the final shape and connection state to the same command, and returns control to the
 * primary tool. Initialize must run before any mouse handler, because every service property reads
 * the stored locator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class ManipulationTool : ToolBase, IMouseListener
    {
        public const string ToolNameNWSE = "Resizing ToolNWSE";
        public const string ToolNameNESW = "Resizing ToolNESW";
        public const string ToolNameSENW = "Resizing ToolSENW";
        public const string ToolNameSWNE = "Resizing ToolSWNE";
        public const string ToolNameRotation = "Rotation Tool";

        private readonly ResizeDirection resizeDirection;
        private bool isInitialized;
        private CompositeAsyncStateCommand compositeCommand;
        private IGraphServiceLocator serviceLocator;

        /// <summary>
        /// The tool name picks both the resize direction and the cursor, and the two diagonals
        /// share a cursor (NESW and SWNE both use SizeNESW). The rotation tool and any unrecognised
        /// name leave resizeDirection at its default value.
        /// </summary>
        public ManipulationTool(string toolName)
            : base(toolName)
        {
            switch (toolName)
            {
                case ManipulationTool.ToolNameNESW:
                    this.resizeDirection = ResizeDirection.NorthEastSouthWest;
                    this.Cursor = DiagramCursors.SizeNESW;
                    break;

                case ManipulationTool.ToolNameSWNE:
                    this.resizeDirection = ResizeDirection.SouthWestNorthEast;
                    this.Cursor = DiagramCursors.SizeNESW;
                    break;

                case ManipulationTool.ToolNameNWSE:
                    this.resizeDirection = ResizeDirection.NorthWestSouthEast;
                    this.Cursor = DiagramCursors.SizeNWSE;
                    break;

                case ManipulationTool.ToolNameSENW:
                    this.resizeDirection = ResizeDirection.SouthEastNorthWest;
                    this.Cursor = DiagramCursors.SizeNWSE;
                    break;

                case ManipulationTool.ToolNameRotation:
                    this.Cursor = DiagramCursors.Rotation;
                    break;
            }
        }

        protected override void OnActivated()
        {
            base.OnActivated();
        }

        internal ResizeDirection ResizeDirection
        {
            get
            {
                return this.resizeDirection;
            }
        }

        private ISelectionService<IDiagramItem> SelectionService
        {
            get
            {
                return this.serviceLocator.SelectionService;
            }
        }

        private IUndoRedoService UndoRedoService
        {
            get
            {
                return this.serviceLocator.UndoRedoService;
            }
        }

        private IRotationService RotationService
        {
            get
            {
                return this.serviceLocator.RotationService;
            }
        }

        private IResizingService ResizingService
        {
            get
            {
                return this.serviceLocator.ResizingService;
            }
        }

        private IAdornerService AdornerService
        {
            get
            {
                return this.serviceLocator.AdornerService;
            }
        }

        /// <summary>
        /// Returns true to mark the press as handled. The selection is copied into a list so the
        /// service works on a fixed set of items. Rotation is set up around the inflated adorner
        /// bounds, while resizing uses the plain adorner bounds together with the handle direction
        /// and the press point.
        /// </summary>
        public bool MouseDown(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            string compositeCommandName = string.Empty;
            string commandName = string.Empty;
            bool isResizing = false;

            var selectedItems = this.SelectionService.SelectedItems.ToList();
            if (this.Name == ToolNameRotation)
            {
                compositeCommandName = "Rotate Items";
                commandName = "Rotate Item";

                this.RotationService.InitializeRotate(selectedItems, this.AdornerService.AdornerAngle, this.AdornerService.InflatedAdornerBounds);
            }
            else
            {
                compositeCommandName = "Resize Items";
                commandName = "Resize Item";
                isResizing = true;

                this.ResizingService.InitializeResize(selectedItems, this.AdornerService.AdornerAngle, this.AdornerService.AdornerBounds, this.resizeDirection, e.TransformedPoint);
            }

            // The command is created before any shape moves, so the snapshot it is executed with
            // holds the state from before the gesture.
            this.CreateAsyncCommand(compositeCommandName, commandName, isResizing);

            // This flag tells MouseMove that a gesture is under way rather than the pointer just
            // hovering over a handle.
            this.isInitialized = true;
            this.Graph.IsMouseCaptured = true;

            return true;
        }

        public virtual bool MouseDoubleClick(PointerArgs e)
        {
            return false;
        }

        /// <summary>
        /// While a gesture is running it returns true. When no gesture has started, it hands
        /// control back to the primary tool once the pointer leaves every handle.
        /// </summary>
        public virtual bool MouseMove(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            if (this.isInitialized)
            {
                var items = this.SelectionService.SelectedItems.OfType<IShape>() as IList<IShape> ?? this.SelectionService.SelectedItems.OfType<IShape>().ToList();
                if (this.Name == ToolNameRotation)
                {
                    // Rotation is blocked entirely if any selected shape shows its manipulation
                    // adorner but has rotation disabled. It also needs at least one shape to be
                    // selected.
                    var shouldRotate = items.Any() && !items.Any(d => d.IsManipulationAdornerVisible && !d.IsRotationEnabled);
                    // The service starts only on the first move it accepts. If StartRotate
                    // declines, nothing rotates on that move and the start is tried again on the
                    // next one.
                    if (shouldRotate && (this.RotationService.IsRotating || this.StartRotate(e.TransformedPoint)))
                    {
                        this.RotationService.Rotate(e.TransformedPoint);
                    }
                }
                else
                {
                    var shouldResize = this.SelectionService.SelectedItems.OfType<IShape>().Any() &&
                    !items.Any(d => d.IsManipulationAdornerVisible && !d.IsResizingEnabled);

                    // As with rotation, resizing starts on the first accepted move and is retried
                    // on later moves until StartResize agrees.
                    if (shouldResize && (this.ResizingService.IsResizing || this.StartResize(e.TransformedPoint)))
                    {
                        this.ResizingService.Resize(e.TransformedPoint);
                    }
                }

                return true;
            }

            // This is reached only when hovering without a press, so the tool stays active only
            // while the pointer is near one of the five handles.
            if (this.ShouldActivatePrimaryTool(e.TransformedPoint))
            {
                this.ToolService.ActivatePrimaryTool();
            }

            return false;
        }

        /// <summary>
        /// Always returns false. Completion on the rotation or resizing service is called only if
        /// the gesture actually started, so a press followed by a release with no movement only
        /// closes the command.
        /// </summary>
        public virtual bool MouseUp(PointerArgs e)
        {
            if (this.IsActive)
            {
                this.isInitialized = false;

                ContainerService.CompleteManipulation(this.compositeCommand);

                if (this.Name == ToolNameRotation)
                {
                    if (this.RotationService.IsRotating)
                    {
                        this.RotationService.CompleteRotate(e.TransformedPoint);
                    }
                }
                else
                {
                    if (this.ResizingService.IsResizing)
                    {
                        this.ResizingService.CompleteResize(this.AdornerService.AdornerBounds, e.TransformedPoint);
                    }
                }

                // The final snapshot is built the same way as the starting one in
                // CreateAsyncCommand: shapes first, then connection points. Its order therefore
                // matches the order in which the item commands were added.
                var shapes = this.SelectionService.SelectedShapes.Select(s =>
                    new ShapeInfo(s.Position, s.Bounds.ToSize(), s.RotationAngle)).OfType<object>();
                var connections = this.SelectionService.SelectedConnections.Select(c => ConnectionUtilities.AllPoints(c));

                if (this.compositeCommand != null)
                {
                    this.compositeCommand.Complete(true, shapes.Union(connections));
                }

                // Clearing the field means a later MouseUp without a fresh MouseDown completes no
                // command.
                this.compositeCommand = null;

                this.ToolService.ActivatePrimaryTool();
            }

            return false;
        }

        public override void Initialize(IGraphServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Bezier connections get no point restore and are only refreshed. For other types, the
        /// first and last stored points become the end points. Any points in between are written
        /// back as the intermediate points once the two ends are removed. For example, a list of
        /// four points sets the two ends and then two middle points.
        /// </summary>
        private static void UpdateConnection(IConnection connection, object state)
        {
            if (connection.ConnectionType != ConnectionType.Bezier)
            {
                var points = (List<Point>)state;
                var endPoints = new Tuple<Point, Point>(points.First(), points.Last());
                ConnectionUtilities.SetConnectionEndPoints(connection, endPoints);

                if (points.Count > 2)
                {
                    var connPoints = points.Clone();
                    connPoints.RemoveAt(0);
                    connPoints.RemoveLast();
                    ConnectionUtilities.SetConnectionPoints(connection, connPoints);
                }
            }

            connection.Update(false);
        }

        /// <summary>
        /// Both the execute and the undo delegates of each shape command apply whatever ShapeInfo
        /// they receive. Size is written back only for resizing, because rotation leaves width and
        /// height alone. The third delegate accepts only a ShapeInfo state. Connection commands use
        /// UpdateConnection for both directions.
        /// </summary>
        private void CreateAsyncCommand(string compositeCommandName, string commandName, bool isResizing)
        {
            this.compositeCommand = new CompositeAsyncStateCommand(compositeCommandName);

            var itemCommands =
                this.SelectionService.SelectedShapes.Select(
                    shape => new AsyncStateCommand(
                        commandName,
                        (state) =>
                        {
                            var s = (ShapeInfo)state;
                            shape.Position = s.Position;

                            if (isResizing)
                            {
                                shape.Width = s.Size.Width;
                                shape.Height = s.Size.Height;
                            }

                            shape.RotationAngle = s.Angle;
                        },
                        (state) =>
                        {
                            var s = (ShapeInfo)state;
                            shape.Position = s.Position;

                            if (isResizing)
                            {
                                shape.Width = s.Size.Width;
                                shape.Height = s.Size.Height;
                            }

                            shape.RotationAngle = s.Angle;
                        },
                        (state) =>
                        {
                            var shapeInfo = state as ShapeInfo;
                            return shapeInfo != null;
                        }));
            itemCommands.ForEach(a => this.compositeCommand.AddCommand(a));

            var connections = this.SelectionService.SelectedConnections;
            var connCommands =
                connections.Select(connection => new AsyncStateCommand(
                                                        "Move Item",
                                                        (state) => UpdateConnection(connection, state),
                                                        (state) => UpdateConnection(connection, state)));
            connCommands.ForEach(a => this.compositeCommand.AddCommand(a));

            var shapes = this.SelectionService.SelectedShapes.Select(s =>
                new ShapeInfo(s.Position, s.Bounds.ToSize(), s.RotationAngle)).OfType<object>();
            var connectionPoints = this.SelectionService.SelectedConnections.Select(c => ConnectionUtilities.AllPoints(c));
            // The command runs with the starting snapshot. The shape states come before the
            // connection point lists, in the same order as the commands added above.
            this.UndoRedoService.ExecuteCommand(this.compositeCommand, shapes.Union(connectionPoints));
        }

        private bool StartResize(Point currentPoint)
        {
            return this.ResizingService.StartResize(currentPoint);
        }

        private bool StartRotate(Point currentPoint)
        {
            return this.RotationService.StartRotate(currentPoint);
        }

        /// <summary>
        /// Returns true only when the point lies outside the resize radius of all four corners and
        /// outside the rotate radius of the rotation handle.
        /// </summary>
        private bool ShouldActivatePrimaryTool(Point transformedPosition)
        {
            return !this.AdornerService.BottomRight().AroundPoint(transformedPosition, this.AdornerService.ResizeActivationRadius) &&
                   !this.AdornerService.TopLeft().AroundPoint(transformedPosition, this.AdornerService.ResizeActivationRadius) &&
                   !this.AdornerService.BottomLeft().AroundPoint(transformedPosition, this.AdornerService.ResizeActivationRadius) &&
                   !this.AdornerService.TopRight().AroundPoint(transformedPosition, this.AdornerService.ResizeActivationRadius) &&
                   !this.AdornerService.RotationPoint().AroundPoint(transformedPosition, this.AdornerService.RotateActivationRadius);
        }
    }
}
