/*
 * Moves the selected diagram items with the mouse, snaps them, updates container membership on
 * release and records the whole drag as one asynchronous composite undo command. MouseDown stores
 * the press point and prepares the dragging service. The first accepted MouseMove calls StartDrag,
 * which creates the composite and sets up snapping against visible unselected shapes; later moves
 * are throttled and snapped before they are passed on. MouseUp detaches items from containers they
 * left, drops them into the hovered container, completes the composite with the final geometry and
 * hands control back to the primary tool.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.CodeDom;
    using System.Linq;


public class DraggingTool : ToolBase, IMouseListener
{
    public const string ToolName = "Dragging Tool";

    /// <summary>
    /// Moves that come less than 50 ms after the last processed one are ignored. Because stamp
    /// starts at MinValue, the first move is always processed: a move at 0 ms is processed, 30 ms
    /// is skipped and 60 ms is processed.
    /// </summary>
    private static readonly TimeSpan timeDelta = TimeSpan.FromMilliseconds(50);
    private DateTime stamp = DateTime.MinValue;
    private CompositeAsyncStateCommand compositeAsyncCommand;
    private Point startDragPoint;
    private IGraphServiceLocator serviceLocator;

    public DraggingTool()
        : base(ToolName)
    {
        this.Cursor = DiagramCursors.Dragging;
    }

    private ISnappingService SnappingService
    {
        get { return this.serviceLocator.SnappingService; }
    }

    private IDraggingService DraggingService
    {
        get { return this.serviceLocator.DraggingService; }
    }

    private ISelectionService<IDiagramItem> SelectionService
    {
        get { return this.serviceLocator.SelectionService; }
    }

    private IUndoRedoService UndoRedoService
    {
        get { return this.serviceLocator.UndoRedoService; }
    }

    private IHitTestService HitTestService
    {
        get { return this.serviceLocator.HitTestService; }
    }

    private ISegmentationService SegmentationService
    {
        get { return this.serviceLocator.SegmentationService; }
    }

    public override void Initialize(IGraphServiceLocator serviceLocator)
    {
        this.serviceLocator = serviceLocator;
    }

    public virtual bool MouseDown(PointerArgs e)
    {
        this.startDragPoint = e.TransformedPoint;

        this.DraggingService.InitializeDrag(e.TransformedPoint);
        return false;
    }

    public virtual bool MouseDoubleClick(PointerArgs e)
    {
        return false;
    }

    public virtual bool MouseMove(PointerArgs e)
    {
        if (!this.IsActive)
        {
            return false;
        }

        // Every selected item must allow dragging, and an empty selection passes this check. While
        // the tool is active the method returns true even when no drag happens.
        var isSelectedItemDraggingEnabled = this.SelectionService.SelectedItems.All(d => d.IsDraggingEnabled);
        if (isSelectedItemDraggingEnabled && this.DraggingService.CanDrag(e.TransformedPoint))
        {
            if (this.DraggingService.IsDragging || this.StartDrag(e.TransformedPoint))
            {
                if (DateTime.Now - this.stamp < DraggingTool.timeDelta)
                {
                    return true;
                }

                this.stamp = DateTime.Now;

                Point mousePoint = e.TransformedPoint;
                var selectedShapes = this.SelectionService.SelectedShapes;
                if (selectedShapes.Any())
                {
                    mousePoint = this.SnappingService.SnapItems(selectedShapes, e.TransformedPoint);
                }

                this.DraggingService.Drag(mousePoint);
            }
        }

        return true;
    }

    protected override void OnActivated()
    {
        base.OnActivated();
    }

    protected override void OnDeactivated()
    {
        base.OnDeactivated();
    }

    public virtual bool MouseUp(PointerArgs e)
    {
        if (this.IsActive)
        {
            if (this.DraggingService.IsDragging)
            {
                this.CompleteDrag();
                this.ExecuteDrop();
                // The final position, size and rotation of each dragged shape, plus all points of
                // each dragged connection, become the composite's completion state. CompleteDrag
                // and ExecuteDrop have already recorded their container changes into
                // compositeAsyncCommand, so they must run before it is completed and cleared.
                var shapes = this.DraggingService.DraggingModels.OfType<IShape>().Select(s => new ShapeInfo(s.Position, s.Bounds.ToSize(), s.RotationAngle)).OfType<object>();
                var connections = this.DraggingService.DraggingModels.OfType<IConnection>().Select(c=> ConnectionUtilities.AllPoints(c));
                compositeAsyncCommand?.Complete(true, shapes.Union(connections).ToList());
                compositeAsyncCommand = null;
                this.DraggingService.CompleteDrag();
                this.SnappingService.ClearSnap();
            }

            this.ToolService.ActivatePrimaryTool();
        }

        return false;
    }

    /// <summary>
    /// Groups the dragged items by their current parent container and detaches each group from any
    /// container other than the shape they are over, recording this in the composite. Items without
    /// a container, or dropped back onto their own container, stay as they are.
    /// </summary>
    private void CompleteDrag()
    {
        var items = this.DraggingService.DraggingModels.GroupBy(i => i.ParentContainer);
        var dragOverShape = this.DraggingService.DragOverShape;
        foreach (var groupByContainer in items)
        {
            var container = groupByContainer.Key;
            if (container != null && container != dragOverShape)
            {
                var draggingModels =
                    groupByContainer.Select(i => this.Graph.GetItemFromContainer(i)).ToArray();
                ContainerService.DetachItemsFromContainer(container, draggingModels, this.compositeAsyncCommand);
            }
        }
    }

    /// <summary>
    /// Runs only when the hovered shape is a container that accepts drops. Dragged containers whose
    /// children, searched recursively, include the target are left out, so a container is never
    /// dropped into its own descendant; the remaining items are attached.
    /// </summary>
    private void ExecuteDrop()
    {
        var containerShape = this.DraggingService.DragOverShape as IContainerShape;

        if (containerShape == null || !containerShape.IsDropPossible)
        {
            return;
        }

        var containerShapes = this.DraggingService.DraggingModels.OfType<IContainerShape>().Where(
            c => ContainerService.GetContainerChildrenRecursively(c).Contains(this.Graph.GetItemFromContainer(containerShape)));

        var modelsToBeAttached = this.DraggingService.DraggingModels.Except(containerShapes).Select(i => this.Graph.GetItemFromContainer(i)).ToList();
        ContainerService.OnContainerDrop(containerShape, modelsToBeAttached, this.compositeAsyncCommand);
    }

    /// <summary>
    /// Starts the service with the root items of the selection. Snap candidates are visible
    /// unselected shapes, minus children of selected containers, which move with their parent. The
    /// top item near the press point is passed to the snapping service as well.
    /// </summary>
    private bool StartDrag(Point currentPoint)
    {
        bool started = this.DraggingService.StartDrag(ContainerService.GetRootItems(this.SelectionService.SelectedItems), currentPoint);
        if (started)
        {
            this.compositeAsyncCommand = this.DraggingService.CreateAsyncDragCommand(this.UndoRedoService, this.DraggingService.DraggingModels);

            var topLevelShapes = this.Graph.Shapes.Where(shape => shape.Visibility == Telerik.WinControls.ElementVisibility.Visible && !shape.IsSelected);
            var containerChildren = this.SelectionService.SelectedShapes.OfType<IContainerShape>().SelectMany(c => c.ChildrenItems.OfType<IShape>());
            var shapes = topLevelShapes.Except(containerChildren);

            var topItem = this.HitTestService.GetTopItemNearPoint(this.startDragPoint, DiagramConstants.SelectionHitTestRadius);

            this.SnappingService.InitializeSnap(
                        shapes,
                        topItem,
                        this.Graph.IsSnapToItemsEnabled,
                        this.Graph.IsSnapToGridEnabled,
                        this.startDragPoint);
        }

        return started;
    }
}
}
