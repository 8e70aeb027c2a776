using System;
using System.ComponentModel;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;
using ImageQuality = Telerik.WinControls.UI.Diagrams.ImageQuality;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a LightVisualElement that displays Diagram control.
    /// </summary>
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal, IGraph,
        ISerializable, ISupportManipulation
    {
        #region region Events

        /// <summary>
        /// Occurs when the <see cref="RadDiagramElement"/> is dragged.
        /// </summary>
        public event EventHandler<DragRoutedEventArgs> Drag;

        /// <summary>
        /// Occurs when the <see cref="RadDiagramElement"/> is dragged.
        /// </summary>
        public event EventHandler<DragRoutedEventArgs> PreviewDrag;

        /// <summary>
        /// Occurs before items in Diagram are rotated.
        /// </summary>
        public event EventHandler<Telerik.WinControls.UI.Diagrams.RoutedEventArgs> PreviewRotate;

        /// <summary>
        /// Occurs when items in Diagram are rotated.
        /// </summary>
        public event EventHandler<RotateRoutedEventArgs> Rotate;

        /// <summary>
        /// Occurs after item selection has been changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Occurs when item selection is going to change.
        /// </summary>
        public event EventHandler PreviewSelectionChanged;

        /// <summary>
        /// Occurs after item position has been changed.
        /// </summary>
        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        /// <summary>
        /// Occurs before Diagram is zoomed.
        /// </summary>
        public event EventHandler<DiagramZoomEventArgs> PreviewZoom;

        /// <summary>
        /// Occurs after Diagram zoom has been changed.
        /// </summary>
        public event EventHandler<DiagramZoomEventArgs> ZoomChanged;

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public event EventHandler<PropertyEventArgs<Rect>> ViewportChanged;

        /// <summary>
        /// Occurs when connection manipulation ended.
        /// </summary>
        public event EventHandler<ManipulationEventArgs> ConnectionManipulationCompleted;

        /// <summary>
        /// Occurs when connection manipulation started.
        /// </summary>
        public event EventHandler<ManipulationEventArgs> ConnectionManipulationStarted;

        /// <summary>
        /// Occurs before connection is added to Diagram.
        /// </summary>
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionAdding;

        /// <summary>
        /// Occurs after connection is added to Diagram.
        /// </summary>
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionAdded;

        /// <summary>
        /// Occurs after diagram auto layout has been performed.
        /// </summary>
        public event EventHandler<DiagramLayoutEventArgs> DiagramLayoutComplete;

        #endregion

        #region Properties

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public event EventHandler GraphSourceChanging;

        /// <exclude/>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler GraphSourceChanged;

        /// <exclude/>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<AdditionalContentActivatedEventArgs> PreviewAdditionalContentActivated;

        /// <exclude/>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<AdditionalContentActivatedEventArgs> AdditionalContentActivated;

        /// <exclude/>
        bool IGraph.IsVirtualizing => false;

        /// <summary>
        /// This is an explicit interface implementation, so it can be read or set only through an
        /// IGraphInternal reference. It starts false until something sets it.
        /// </summary>
        bool IGraphInternal.IsInternalItemsChange { get; set; }

        /// <summary>
        /// The cast uses "as", so a ServiceLocator that does not implement IGraphServiceLocator
        /// yields null and the member access throws NullReferenceException rather than
        /// InvalidCastException. The segmentation service is read on every access and not cached
        /// here.
        /// </summary>
        ISegmentationService IGraphInternal.Segmentation => ServiceLocator.SegmentationService;

        /// <summary>
        /// There is no setter, so the interface sees whatever the activeConnector field holds. That
        /// field can change only from inside this class.
        /// </summary>
        IConnector IGraphInternal.ActiveConnector
        {
            get { return this.activeConnector; }
        }

        /// <summary>
        /// This is a private view of GraphSource for serialization work. Any code reading it has to
        /// allow for null, because it is null whenever GraphSource is null or does not implement
        /// ISerializableGraphSource.
        /// </summary>
        private ISerializableGraphSource SerializableGraphSource
        {
            get
            {
                return this.GraphSource as ISerializableGraphSource;
            }
        }

        #endregion
    }
}
