using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a service for diagram items dragging.
    /// </summary>
    public class DraggingService : GraphServiceBase, IDraggingService
    {
        private IEnumerable<IDiagramItem> draggingModels;
        private Point currentDragPoint;
        private IDragDropAware lastDragOverShape;
        private Point startDragPoint;
        
        /// <summary>
        /// Defines the constructor for an instance of DiagramDraggingService class.
        /// </summary>
        public DraggingService(IGraphInternal graph)
            : base( graph ) { }

        /// <summary>
        /// Occurs when the dragged diagram items enter a drag-drop aware diagram shape.
        /// </summary>
        public event EventHandler<DragItemsEventArgs> DragEnter;

        /// <summary>
        /// Occurs when the dragging of diagram items leaves the associated drag-drop aware diagram shape.
        /// </summary>
        public event EventHandler<DragItemsEventArgs> DragLeave;

        /// <summary>
        /// Occurs when the dropping of diagram items occurs.
        /// </summary>
        public event EventHandler<DragItemsEventArgs> Drop;

        /// <summary>
        /// Occurs when the dragging of diagram items begins.
        /// </summary>
        public event EventHandler<CancelingPositionChangedEventArgs> StartDragging;

        /// <summary>
        /// Occurs when the dragging of diagram items ends.
        /// </summary>
        public event EventHandler<PositionChangedEventArgs> CompleteDragging;

        /// <summary>
        /// Occurs while diagram items are being dragged.
        /// </summary>
        public event EventHandler<PositionChangedEventArgs> Dragging;

        /// <summary>
        /// Indicates whether dragging is active.
        /// </summary>
        public bool IsDragging { get; private set; }

        /// <summary>
        /// Gets the collection of dragging models.
        /// </summary>
        public IEnumerable<IDiagramItem> DraggingModels
        {
            get
            {
                return this.draggingModels;
            }
        }

        /// <summary>
        /// Gets the currently dragged over end point shape.
        /// </summary>
        public IDragDropAware DragOverShape
        {
            get
            {
                return this.lastDragOverShape;
            }
        }

        /// <summary>
        /// Sets the current and start dragging points to the specified one.
        /// </summary>
        /// <param name="point">The new point data.</param>
        public virtual void InitializeDrag( Point point )
        {
            // Both points are reset so the threshold check and the first Drag offset are measured
            // from the press point.
            this.startDragPoint = this.currentDragPoint = point;
        }

        /// <summary>
        /// Begins the dragging of diagram items.
        /// </summary>
        /// <param name="models">The models to drag.</param>
        /// <param name="currentPoint">The current position of the pointer.</param>
        /// <returns>True if the start event is not cancelled; otherwise false.</returns>
        public virtual bool StartDrag( IEnumerable<IDiagramItem> models, Point currentPoint )
        {
            bool draggingHasBegun = this.OnStartDragging( currentPoint );
            if ( draggingHasBegun )
            {
                // The models are copied into a list because Drag and DragConnection enumerate them
                // many times.
                this.draggingModels = models.ToList();
                // The mouse is captured only when the start was not cancelled.
                this.Graph.IsMouseCaptured = true;
            }
            return draggingHasBegun;
        }

        /// <summary>
        /// Determines whether dragging should be started.
        /// </summary>
        /// <param name="newPoint">The current drag position.</param>
        /// <returns>True if drag should be started; otherwise false.</returns>
        public virtual bool CanDrag( Point newPoint )
        {            
            // Once dragging is active, the threshold no longer applies.
            if ( this.IsDragging )
            {
                return true;
            }

            double deltaX = Math.Abs( this.startDragPoint.X - newPoint.X );
            double deltaY = Math.Abs( this.startDragPoint.Y - newPoint.Y );
            // Each axis is checked on its own against the threshold, and a move must be strictly
            // greater to count. A move of exactly StartDragDelta on one axis does not start a
            // drag.
            if ( deltaX > DiagramConstants.StartDragDelta || deltaY > DiagramConstants.StartDragDelta )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Continues the dragging of diagram items.
        /// </summary>
        /// <param name="newPoint">The new drag position..</param>
        public virtual void Drag( Point newPoint )
        {
            bool connectionDragged = false;

            if ( newPoint != this.currentDragPoint && this.draggingModels != null )
            {
                // The offset is taken from the last drag point, not the start point, so every item
                // moves by the same increment each call.
                Vector vector = new Vector( newPoint.X - this.currentDragPoint.X, newPoint.Y - this.currentDragPoint.Y );
                // Shapes are moved before connections. OrderBy is stable, so the original order
                // within each group is kept.
                foreach ( IDiagramItem dragModel in this.draggingModels.OrderBy( m => m is IShape ? 0 : 1 ) )
                {
                    IConnection connection = dragModel as IConnection;
                    if ( connection != null )
                    {
                        connectionDragged |= this.DragConnection( connection, vector );
                    }
                    else
                    {
                        dragModel.Position = new Point( dragModel.Position.X + vector.X, dragModel.Position.Y + vector.Y );
                        connectionDragged = true;
                    }
                }

                // The drag point advances only if something actually moved. When nothing moved,
                // the next Drag measures its offset from the same older point, so the motion is
                // not lost. For example, a single connection attached at both ends moves nothing,
                // and its offset keeps growing.
                Point newDragPoint = connectionDragged ? new Point( this.currentDragPoint.X + vector.X, this.currentDragPoint.Y + vector.Y ) : this.currentDragPoint;
                // The hit test runs before currentDragPoint is advanced on the next line, so it
                // tests the point reached by the previous Drag call, not newPoint.
                var shapeUnderCurrentPoint = this.GetTopShapeUnderCurrentPoint();

                this.OnDragging( this.currentDragPoint, newDragPoint, this.draggingModels, shapeUnderCurrentPoint );
                this.currentDragPoint = newDragPoint;
            }
        }

        /// <summary>
        /// Ends the dragging of diagram items.
        /// </summary>
        public virtual void CompleteDrag()
        {
            // IsDragging is cleared before Drop and CompleteDragging are raised, so their handlers
            // see the drag as ended.
            this.IsDragging = false;
            // Drop is raised only when the drag ended over a drag-drop aware shape, and it is
            // always raised before CompleteDragging.
            this.OnDrop();
            this.OnCompleteDragging();

            // These fields are reset only after both events are raised, because OnDrop and
            // OnCompleteDragging read them.
            this.lastDragOverShape = null;
            this.draggingModels = null;
        }
        
        public CompositeAsyncStateCommand CreateAsyncDragCommand( IUndoRedoService undoRedoService, IEnumerable<IDiagramItem> items )
        {
            if ( undoRedoService == null )
            {
                throw new ArgumentNullException( "undoRedoService" );
            }

            CompositeAsyncStateCommand compositeCommand = new CompositeAsyncStateCommand( "Move Items" );
            // An array is materialized so items is enumerated only once, even though it is
            // filtered three times below.
            IDiagramItem[] itemsArray = items as IDiagramItem[] ?? items.ToArray();

            itemsArray.OfType<IShape>()
                .Select(
                    shape =>
                    new AsyncStateCommand( "Move Item", state =>
                    {
                        var shapeInfo = ( ShapeInfo )state;
                        shape.Position = shapeInfo.Position;
                    }, state =>
                    {
                        var shapeInfo = ( ShapeInfo )state;
                        shape.Position = shapeInfo.Position;
                    }, state => state != null ) )
                .ForEach( a => compositeCommand.AddCommand( a ) );


            itemsArray.OfType<IConnection>()
                .Select(
                    connection =>
                    new AsyncStateCommand( "Move Item", state => UpdateConnection( connection, state ), state => UpdateConnection( connection, state ), null ) )
                .ForEach( a => compositeCommand.AddCommand( a ) );

            // Old states are listed in the same order the commands were added: shape states first,
            // then connection point lists.
            var executionOldStates = itemsArray.OfType<IShape>().Select( s => new ShapeInfo( s.Position, s.Bounds.ToSize(), s.RotationAngle ) ).OfType<object>().Union( itemsArray.OfType<IConnection>().Select( c => c.AllPoints() ) );
            undoRedoService.ExecuteCommand( compositeCommand, executionOldStates );
            return compositeCommand;
        }

        private static void UpdateConnection( IConnection connection, object state )
        {
            // Bezier connections are left unchanged on undo and redo.
            if ( connection.ConnectionType == ConnectionType.Bezier )
            {
                return;
            }

            var list = state as List<Point>;
            if ( list != null )
            {
                // The first and last stored points are the end points. Interior points are
                // restored only when there are more than two.
                var endPoints = new Tuple<Point, Point>( list.First(), list.Last() );
                connection.SetConnectionEndPoints( endPoints );
                if ( list.Count > 2 )
                {
                    var points = list.Clone();
                    points.RemoveAt( 0 );
                    points.RemoveLast();
                    connection.SetConnectionPoints( points );
                }

                connection.Update( false );
            }
        }

        private IDragDropAware GetTopShapeUnderCurrentPoint()
        {
            if (this.draggingModels != null)
            {
                // Dragged shapes are excluded so items never hit themselves. Sorting by ZIndex and
                // taking the last match gives the topmost shape. Shapes that are not
                // IDragDropAware are filtered out after sorting, so the next lower aware shape is
                // used instead.
                var result = this.Graph.Shapes.Except(this.draggingModels.OfType<IShape>())
                    .Where(x => x.IsEnabled &&
                        x.Visibility == Telerik.WinControls.ElementVisibility.Visible &&
                        x.Bounds.Contains(this.currentDragPoint, x.RenderTransformOrigin, x.RotationAngle))
                    .OrderBy(x => x.ZIndex)
                    .OfType<IDragDropAware>()
                    .LastOrDefault();

                return result;
            }

            return null;
        }

        /// <summary>
        /// Raises the Dragging, DragEnter and DragLeave events.
        /// </summary>
        /// <param name="oldValue"> The old offset of the diagram items.</param>
        /// <param name="newValue"> The new offset of the diagram items.</param>
        /// <param name="items"> The diagram items whose Position is being changed.</param>
        /// <param name="shape"> The shape under the current position.</param>
        private void OnDragging (Point oldValue, Point newValue, IEnumerable<IDiagramItem> items, IDragDropAware shape)
        {
            DragItemsEventArgs args = new DragItemsEventArgs( oldValue, newValue, items );

            if ( this.Dragging != null )
            {
                this.Dragging( this, args );
            }

            if ( shape != null )
            {
                // DragEnter for the new shape is raised before DragLeave for the old one. Both
                // events share one args object, and OnDragLeave overwrites DragOverShape with the
                // old shape.
                if ( this.lastDragOverShape == null || this.lastDragOverShape != shape )
                {
                    if ( this.DragEnter != null )
                    {
                        args.DragOverShape = shape;
                        this.DragEnter(this, args);
                    }

                    if ( this.lastDragOverShape != null )
                    {
                        this.OnDragLeave( args );
                    }

                    // Recording the shape after the leave has been raised keeps OnDragLeave
                    // reporting the previous shape.
                    this.lastDragOverShape = shape;
                }
            }
            else if ( this.lastDragOverShape != null )
            {
                if (shape == null || this.lastDragOverShape != shape)
                {
                    this.OnDragLeave(args);
                }
            }
        }

        /// <summary>
        /// Raises the DragLeave event.
        /// </summary>
        /// <param name="args"> The arguments with which the event is fired.</param>
        private void OnDragLeave( DragItemsEventArgs args )
        {
            if ( this.DragLeave != null )
            {
                args.DragOverShape = this.lastDragOverShape;
                this.DragLeave( this, args );
            }

            this.lastDragOverShape = null;
        }

        /// <summary>
        /// Raises the StartDragging event.
        /// </summary>
        /// <param name="currentPoint"> The current point of the mouse.</param>
        private bool OnStartDragging( Point currentPoint )
        {
            // IsDragging is set before the event, so handlers see an active drag. A cancel resets
            // it, and without any handler the drag always starts.
            this.IsDragging = true;
            if ( this.StartDragging != null )
            {
                CancelingPositionChangedEventArgs args = new CancelingPositionChangedEventArgs( this.startDragPoint, currentPoint );
                this.StartDragging( this, args );
                this.IsDragging = !args.Cancel;
            }

            return this.IsDragging;
        }

        /// <summary>
        /// Raises the CompleteDragging event.
        /// </summary>
        private void OnCompleteDragging()
        {
            DragItemsEventArgs args = new DragItemsEventArgs(this.startDragPoint, this.currentDragPoint, this.draggingModels);
            args.DragOverShape = this.lastDragOverShape;
            if ( this.CompleteDragging != null )
            {
                this.CompleteDragging( this, args );
            }
        }

        /// <summary>
        /// Raises the Drop event.
        /// </summary>
        private bool OnDrop()
        {
            if ( this.lastDragOverShape != null)
            {
                DragItemsEventArgs args = new DragItemsEventArgs(this.startDragPoint, this.currentDragPoint, this.draggingModels);
                args.DragOverShape = this.lastDragOverShape;
                if ( this.Drop != null )
                {
                    this.Drop( this, args );
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Drags the given connection.
        /// </summary>
        /// <param name="connection">The connection to drag.</param>
        /// <param name="offset">The drag offset.</param>
        /// <returns>True if the connection has been dragged; otherwise false.</returns>
        private bool DragConnection( IConnection connection, Vector offset )
        {
            var start = connection.StartPoint;
            var end = connection.EndPoint;
            // True when exactly one item is dragged. In that case a connection's free end moves
            // only if its other end is also free.
            var sameDraggingCount = this.draggingModels.Count() == 1;
            var dragged = false;

            // A free end (no Source or Target) moves when both ends are free or when several items
            // are dragged. A single connection with one attached end keeps both end points.
            if ( connection.Source == null )
            {
                if ( connection.Target == null || !sameDraggingCount )
                {
                    connection.StartPoint = new Point( start.X + offset.X, start.Y + offset.Y );
                    dragged = true;
                }
            }

            if ( connection.Target == null )
            {
                if ( connection.Source == null || !sameDraggingCount )
                {
                    connection.EndPoint = new Point( end.X + offset.X, end.Y + offset.Y );
                    dragged = true;
                }
            }

            // Intermediate points shift together with the ends. Bezier connections keep their
            // control points unchanged.
            if (!sameDraggingCount || dragged)
            {
                if ( connection.ConnectionPoints.Any() && connection.ConnectionType != ConnectionType.Bezier )
                {
                    for ( int i = 0; i < connection.ConnectionPoints.Count; i++ )
                    {
                        connection.ConnectionPoints[i] = new Point( connection.ConnectionPoints[i].X + offset.X, connection.ConnectionPoints[i].Y + offset.Y );
                    }
                }
            }

            // Update runs even when nothing moved.
            connection.Update( false );

            return dragged;
        }
    }
}
