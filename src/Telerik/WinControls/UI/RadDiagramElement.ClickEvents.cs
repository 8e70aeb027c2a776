/*
 * Declares the events that RadDiagramElement exposes for shape and connection clicks,
 * serialization of the diagram, its metadata, shapes and connections, executed commands, resizing,
 * panning and connector activation. Only the click and double-click events get raising methods
 * here; each one invokes its event only when a handler is attached and passes this element as the
 * sender.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal, IGraph, ISerializable, ISupportManipulation
    {
        public event RoutedEventHandler Deserialized;
        public event RoutedEventHandler Serialized;
        public event EventHandler<ShapeRoutedEventArgs> ShapeClicked;
        /// <summary>
        /// When ShapeClicked has no subscribers, the call does nothing. Because the method is
        /// virtual, an override that skips the base call keeps subscribers from being notified.
        /// </summary>
        protected virtual void OnShapeClicked(ShapeRoutedEventArgs e)
        {
            if (ShapeClicked != null)
            {
                ShapeClicked(this, e);
            }
        }
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionClicked;
        /// <summary>
        /// Unlike the shape helpers, this one is private, so derived classes can neither override
        /// nor call it.
        /// </summary>
        private void OnConnectionClicked(GenericEventArgs<IConnection> e)
        {
            if (ConnectionClicked != null)
            {
                ConnectionClicked(this, e);
            }
        }
        public event EventHandler<ShapeRoutedEventArgs> ShapeDoubleClicked;
        /// <summary>
        /// Follows the same pattern as OnShapeClicked, with the same no-subscriber and override
        /// behaviour.
        /// </summary>
        protected virtual void OnShapeDoubleClicked(ShapeRoutedEventArgs e)
        {
            if (ShapeDoubleClicked != null)
            {
                ShapeDoubleClicked(this, e);
            }
        }
        public event EventHandler<SerializationInfoEventArgs> MetadataSerialized;
        public event EventHandler<SerializationInfoEventArgs> MetadataDeserialized;
        public event EventHandler<SerializationEventArgs<IShape>> ShapeSerialized;
        public event EventHandler<SerializationEventArgs<IShape>> ShapeDeserialized;
        public event EventHandler<SerializationEventArgs<IConnection>> ConnectionSerialized;
        public event EventHandler<SerializationEventArgs<IConnection>> ConnectionDeserialized;
        public event EventHandler<CommandEventArgs> CommandExecuted;
        public event EventHandler<ResizeRoutedEventArgs> PreviewResize;
        public event EventHandler<ResizingEventArgs> Resize;
        public event EventHandler<PositionChangedRoutedEventArgs> PreviewPan;
        public event EventHandler<ConnectorActivationChangedEventArgs> ConnectorActivationChanged;
        public event EventHandler<PositionChangedRoutedEventArgs> Pan;
    }
}
