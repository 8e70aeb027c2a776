/*
 * Keeps the diagram's Items collection, its canvas and its GraphSource in step, and turns dropped
 * or transferred data into shapes. Changes to Items go through OnItemsCollectionChanged, which
 * only accepts edits made by the GraphSource handlers or flagged as internal while a GraphSource
 * is set. Those handlers set isItemsChangingFromGraphSource around their edits so that guard
 * passes. Automatic layout and fitting are not run when items change; they are marked pending and
 * run later from the items host's LayoutUpdated handler. The arrange pass positions the scroll
 * panel, both scrollbars, the corner blank spot and the information adorner with its optional
 * settings content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;

using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.Primitives;
using FrameworkElement = Telerik.WinControls.UI.Diagrams.FrameworkElement;
using Point = Telerik.Windows.Diagrams.Core.Point;
using Size = Telerik.Windows.Diagrams.Core.Size;
using Image = System.Drawing.Image;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;


namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Defines an element that is responsible for the presentation of the <see cref="RadDiagramItem">RadDiagramItems.</see>
    /// </summary>
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal
    {
        /// <summary>
        /// Refreshes the groups adorner for each selected group, but only when the adorner exists
        /// and is visible; otherwise it does no work.
        /// </summary>
        private void UpdateGroupsAdorner()
        {
            if (this.groupsAdorner != null && this.groupsAdorner.Visibility == ElementVisibility.Visible)
            {
                this.GroupService.SelectedGroups.ForEach(groupsAdorner.Updated);
            }
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While a GraphSource is bound, Items may only change through the GraphSource handlers
            // below or a change flagged internal; any other edit throws before the controller sees
            // it.
            if (!this.isItemsChangingFromGraphSource && !((IGraphInternal)this).IsInternalItemsChange && this.GraphSource != null)
            {
                throw new InvalidOperationException("Cannot modify the Items collection when the GraphSource is set.");
            }
            // The controller update, event, focus update and layout flag all run inside one
            // BeginUpdate/EndUpdate(true) pair, so they are processed as a single batch.
            this.BeginUpdate();
            this.isItemsCollectionChanged = true;
            this.controller.OnItemsChanged(e);
            this.RaiseItemsChangedEvent(e);

            this.UpdateFocusedElement();

            // AutoLayout does not lay out here; it only sets shouldLayout, which
            // OnItemsHostLayoutUpdated consumes after the items host has measured the new
            // containers.
            if (this.AutoLayout)
            {
                this.shouldLayout = true;
            }

            this.isItemsCollectionChanged = false;

            this.EndUpdate(true);
        }

        /// <summary>
        /// Mirrors node changes from the GraphSource into Items; the flag set first lets
        /// OnItemsCollectionChanged accept these edits.
        /// </summary>
        private void OnGraphSourceItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.isItemsChangingFromGraphSource = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        // Each new node is added after an "as RadItem" cast, so a node that is not
                        // a RadItem is passed on as null.
                        this.Items.Add(item as RadItem);
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var dataItem in e.OldItems)
                    {
                        // Before a node is removed, its existing container is handed to the
                        // generator for recycling, so a later add can reuse it.
                        var container = this.GetContainerFromItem(dataItem) as RadDiagramItem;
                        if (container != null)
                        {
                            this.containerGenerator.MapItemToRecycledContainer(dataItem, container);
                        }

                        this.Items.Remove(dataItem as RadItem);
                    }

                    break;
                // Replace and Move actions are ignored, so Items is not updated for them.
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // On Reset every item that is not a RadDiagramItem is removed; the ToList
                    // snapshot lets Items be modified while the loop runs.
                    foreach (RadElement radElement in
                        this.Items.Where(item => !(item is RadDiagramItem)).ToList())
                    {
                        this.Items.Remove(radElement);
                    }

                    break;
            }

            this.isItemsChangingFromGraphSource = false;
        }

        /// <summary>
        /// Same handling as OnGraphSourceItemsChanged, but for the GraphSource link collection.
        /// </summary>
        private void OnGraphSourceLinksChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.isItemsChangingFromGraphSource = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        this.Items.Add(item as RadItem);
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var dataItem in e.OldItems)
                    {
                        var container = this.GetContainerFromItem(dataItem) as RadDiagramItem;
                        if (container != null)
                        {
                            this.containerGenerator.MapItemToRecycledContainer(dataItem, container);
                        }

                        this.Items.Remove(dataItem as RadItem);
                    }

                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // On Reset only items implementing ILink are removed, so shapes stay in Items.
                    foreach (ILink link in this.Items.OfType<ILink>().ToList())
                    {
                        this.Items.Remove(link as RadItem);
                    }

                    break;
            }

            this.isItemsChangingFromGraphSource = false;
        }

        /// <summary>
        /// Keeps a connection container's endpoints in step with its link data item. The connection
        /// is found through the container generator. Only "Source" and "Target" changes are
        /// handled; any other property name is ignored.
        /// </summary>
        private void OnLinkPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var link = sender as ILink;
            if (link == null)
            {
                return;
            }

            var connection = this.containerGenerator.ContainerFromItem(link) as IConnection;
            if (connection == null)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "Source":
                    // The new endpoint is the container of the link's Source; if that container is
                    // not an IShape, the connection's Source becomes null.
                    var source = this.containerGenerator.ContainerFromItem(link.Source) as IShape;
                    connection.Source = source;
                    break;
                case "Target":
                    var target = this.containerGenerator.ContainerFromItem(link.Target) as IShape;
                    connection.Target = target;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the canvas: it clears all children, then adds the container of every item in
        /// Items order. Nothing happens before the items host exists.
        /// </summary>
        private void AddItemsToCanvas()
        {
            if (this.itemsHost != null)
            {
                this.itemsHost.Children.Clear();
                foreach (var item in this.Items)
                {
                    this.AddItemToCanvas(this.containerGenerator.ContainerFromItem(item));
                }
            }
        }

        /// <summary>
        /// Containers that are not FrameworkElements are ignored.
        /// </summary>
        private void AddItemToCanvas(IDiagramItem container)
        {
            var item = container as FrameworkElement;

            if (item == null)
            {
                return;
            }

            // The Contains check stops a container from being added twice. VisualChildrenChanged
            // is raised only when a child was actually added.
            if (this.itemsHost != null && !this.itemsHost.Children.Contains(item))
            {
                this.itemsHost.Children.Add(item);
                this.OnVisualChildrenChanged();
            }
        }

        /// <summary>
        /// Counterpart of AddItemToCanvas: it removes only a container that is currently on the
        /// canvas, and raises VisualChildrenChanged only in that case.
        /// </summary>
        private void RemoveItemFromCanvas(IDiagramItem item)
        {
            if (this.itemsHost != null)
            {
                var container = item as FrameworkElement;
                if (container != null)
                {
                    if (this.itemsHost.Children.Contains(container))
                    {
                        this.itemsHost.Children.Remove(container);
                        this.OnVisualChildrenChanged();
                    }
                }
            }
        }

        private void OnVisualChildrenChanged()
        {
            if (this.VisualChildrenChanged != null)
            {
                this.VisualChildrenChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs once the diagram is loaded. It sets isLoaded, then settles any selection that was
        /// assigned before load.
        /// </summary>
        private void RadDiagramLoaded(object sender, RoutedEventArgs e)
        {
            this.isLoaded = true;
            this.InitializeDragAndDrop();
            this.UpdateSelectionPropertiesInitially();
        }

        /// <summary>
        /// Reconciles SelectedIndex and SelectedItem set before load; it does nothing if an item
        /// was already selected through isItemSelected.
        /// </summary>
        private void UpdateSelectionPropertiesInitially()
        {
            if (this.isItemSelected)
            {
                return;
            }

            // SelectedIndex wins over SelectedItem. For example, SelectedIndex 5 with 3 items is
            // reset to -1, while SelectedIndex 1 selects Items[1].
            if (this.SelectedIndex > -1)
            {
                if (this.SelectedIndex >= this.Items.Count)
                {
                    this.SelectedIndex = -1;
                }
                else
                {
                    this.SelectedItem = this.Items[this.SelectedIndex];
                }

                return;
            }

            // Reached only when SelectedIndex is -1 or less. The index of the first item equal to
            // SelectedItem is stored, and a SelectedItem not in Items leaves the index unchanged.
            if (this.SelectedItem != null && this.Items.Contains<object>(this.SelectedItem))
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.SelectedItem.Equals(this.Items[i]))
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the alignment guide lines to the alignment adorner, if one exists.
        /// </summary>
        private void DrawAligningLines(IEnumerable<Rect> logicalLines)
        {
            if (this.alignmentAdorner != null)
            {
                this.alignmentAdorner.DrawAligningLines(logicalLines);
            }
        }

        private void OnViewportChanged(Rect oldValue, Rect newValue)
        {
            if (this.ViewportChanged != null)
            {
                this.ViewportChanged(this, new PropertyEventArgs<Rect>("Viewport", oldValue, newValue));
            }
        }

        /// <summary>
        /// Applies the pan and zoom transform to the main panel and the manipulation adorner, then
        /// reapplies the stored Position and Zoom. Nothing happens until the main panel exists.
        /// </summary>
        private void InitializePanAndZoomTransformation()
        {
            if (this.mainPanel != null)
            {
                this.transformationService.ApplyTransform(this.mainPanel, this.manipulationAdorner);

                bool updateViewport = false;
                // Viewport updates are suppressed during the pan, and the zoom passes
                // updateViewport false, so initialization does not raise viewport changes for each
                // step.
                this.suppressViewportUpdate = true;
                this.PanInternal(this.Position);
                this.suppressViewportUpdate = false;
                this.ZoomInternal(this.Zoom, new Point(0, 0), ZoomType.Absolute, updateViewport);

                // The render origin is relative, so (0.5, 0.5) centers the transform on the panel.
                this.mainPanel.RenderTransformOrigin = new Point(0.5, 0.5);
            }
        }

        private void RaiseGraphSourceChangingEvent()
        {
            if (this.GraphSourceChanging != null)
            {
                this.GraphSourceChanging(this, EventArgs.Empty);
            }
        }

        private void RaiseGraphSourceChangedEvent()
        {
            if (this.GraphSourceChanged != null)
            {
                this.GraphSourceChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Maps a point through the transformation service's TransformToOriginal, which undoes the
        /// current pan and zoom.
        /// </summary>
        private Point TransformPoint(Point p)
        {
            return this.transformationService.TransformToOriginal(p);
        }

        /// <summary>
        /// Runs pending layout or fit work after the items host lays out. It returns at once when
        /// nothing is pending.
        /// </summary>
        private void OnItemsHostLayoutUpdated(object sender, EventArgs e)
        {
            if (!this.shouldLayout && !this.shouldFit)
            {
                return;
            }
            // With no items, the pending flags stay set, so the work runs after items appear.
            if (this.Items.Count > 0)
            {
                var lastShape = this.Shapes.OfType<RadDiagramContainerShape>().LastOrDefault();
                // If the last container shape reports an invalid state, the work is postponed to a
                // later layout pass with the flags kept.
                if (lastShape != null && !lastShape.IsInValidState(false))
                {
                    return;
                }
                // Layout runs before fit so that AutoFit measures the bounds after layout. Both
                // use the async settings saved earlier, and both flags are cleared afterwards.
                if (this.shouldLayout)
                {
                    this.SetLayout(this.asyncLayoutType, this.asyncLayoutSettings);
                }
                if (this.shouldFit)
                {
                    this.AutoFit(this.asyncFitMargin, this.asyncFitAnimation);
                }
                this.shouldFit = false;
                this.shouldLayout = false;
            }
        }

        /// <summary>
        /// Counts down the running layout tweens and detaches this handler from each finished
        /// tween. LayoutApplied is raised only when the count reaches zero; for example, with 3
        /// tweens it fires after the third finishes.
        /// </summary>
        private void OnTweenAnimationComplete(object sender, EventArgs e)
        {
            var tween = sender as Tween;
            if (tween != null)
            {
                tween.OnComplete -= this.OnTweenAnimationComplete;
                this.currentLayoutTransformation.RunningTweensCount--;
                if (this.currentLayoutTransformation.RunningTweensCount == 0)
                {
                    this.RaiseLayoutEvent();
                }
            }
        }

        /// <summary>
        /// Helper method to raise the LayoutApplied event.
        /// </summary>
        private void RaiseLayoutEvent()
        {
            // Without a current layout transformation, the event still fires, reporting Sugiyama
            // with null settings and null initial and end states.
            if (this.currentLayoutTransformation != null)
            {
                this.PublishDiagramEvent(DiagramEvent.LayoutApplied, new DiagramLayoutEventArgs(this.currentLayoutTransformation.Type, this.currentLayoutTransformation.Settings, this.currentLayoutTransformation.InitialState, this.currentLayoutTransformation.EndState));
            }
            else
            {
                this.PublishDiagramEvent(DiagramEvent.LayoutApplied, new DiagramLayoutEventArgs(LayoutType.Sugiyama, null, null, null));
            }
        }

        #region ISupportContainerGenerator

        /// <summary>
        /// Gets or sets the reference to the original framework element this element represents.
        /// </summary>
        public FrameworkElement DiagramElement { get; set; }

        #endregion

        /// <summary>
        /// Event that is raised directly after a change of the items collection.
        /// </summary>
        public event EventHandler<DiagramItemsChangedEventArgs> ItemsChanged;

        /// <summary>
        /// Event that is raised directly before a change of the items collection.
        /// </summary>
        public event EventHandler<DiagramItemsChangingEventArgs> ItemsChanging;

        /// <summary>
        /// Event that is raised directly after the groups changed.
        /// </summary>
        public event EventHandler<DiagramItemsChangedEventArgs> GroupsChanged;

        /// <summary>
        /// Hidden from the designer and IntelliSense. It is raised whenever a container is added to
        /// or removed from the canvas.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler VisualChildrenChanged;

        /// <summary>
        /// Determines if some element should be serialized within the main serialization process of the diagram.
        /// </summary>
        public override bool? ShouldSerializeProperty(PropertyDescriptor property)
        {
            // Items is always serialized, whatever the base class would decide.
            if (property.Name == "Items")
            {
                return true;
            }

            return base.ShouldSerializeProperty(property);
        }

        #region ArrangeOverride

        /// <summary>
        /// Arranges the scroll panel, the vertical and horizontal scrollbars and the corner blank
        /// spot. It then arranges the information tip and its additional content.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF size = base.ArrangeOverride(finalSize);

            System.Drawing.Size scrollBarSize = this.GetScrollBarsSize();

            // Each scrollbar's thickness is the larger of the cached thickness and the bar's
            // desired size; a bar that is not visible gets 0.
            scrollBarSize.Width = Math.Max(scrollBarSize.Width, (int)this.verticalScrollbar.DesiredSize.Width);
            scrollBarSize.Height = Math.Max(scrollBarSize.Height, (int)this.horizontalScrollbar.DesiredSize.Height);

            if (this.verticalScrollbar.Visibility != ElementVisibility.Visible)
            {
                scrollBarSize.Width = 0;
            }

            if (this.horizontalScrollbar.Visibility != ElementVisibility.Visible)
            {
                scrollBarSize.Height = 0;
            }

            // Example: a 500x400 size, thickness 17, both bars visible, left to right. The
            // vertical bar is at x 483, 17x383; the horizontal bar is at (0,383), 483x17; the
            // scroll panel is 483x383; the blank spot is at (483,383), 17x17. Right to left moves
            // the vertical bar to x 0 and starts the horizontal bar at x 17.
            float left = this.RightToLeft ? 0 : finalSize.Width - scrollBarSize.Width;
            float xRightToLeft = this.RightToLeft ? scrollBarSize.Width : 0;
            RectangleF vBarRect = new RectangleF(left, 0, scrollBarSize.Width, Math.Max(0, finalSize.Height - scrollBarSize.Height));
            RectangleF hBarRect = new RectangleF(xRightToLeft, finalSize.Height - scrollBarSize.Height, Math.Max(0, finalSize.Width - scrollBarSize.Width), scrollBarSize.Height);
            RectangleF scrollPanelRect = new RectangleF(0, 0, finalSize.Width - vBarRect.Width, finalSize.Height - hBarRect.Height);
            RectangleF blankSpotRect = new RectangleF(finalSize.Width - vBarRect.Width, finalSize.Height - hBarRect.Height, vBarRect.Width, hBarRect.Height);

            this.blankSpot.Arrange(blankSpotRect);
            this.scrollPanel.Arrange(scrollPanelRect);
            this.verticalScrollbar.Arrange(vBarRect);
            this.horizontalScrollbar.Arrange(hBarRect);

            // A visible information tip is arranged at its canvas Left/Top with its own size;
            // otherwise it gets an empty rectangle.
            if (this.itemInformationAdorner.IsInformationTipVisible)
            {
                float tipLeft = Canvas.GetLeft(this.itemInformationAdorner);
                float tipTop = Canvas.GetTop(this.itemInformationAdorner);
                float width = this.itemInformationAdorner.Size.Width;
                RectangleF finalRect = new RectangleF(tipLeft, tipTop, width, this.itemInformationAdorner.Size.Height);
                this.itemInformationAdorner.Arrange(finalRect);
            }
            else
            {
                this.itemInformationAdorner.Arrange(RectangleF.Empty);
            }

            // The additional content is shown only when it is visible and the settings pane is
            // enabled. X is the selection's X plus the adorner width plus the content's own width.
            // Y centers it on the adorner: selection Y 100, adorner height 60 and content height
            // 20 give 120.
            var additionalContent = ItemInformationAdorner.GetAdditionalContent(this.itemInformationAdorner) as RadElement;
            if (additionalContent != null)
            {
                if (additionalContent.Visibility == ElementVisibility.Visible && this.IsSettingsPaneEnabled)
                {
                    var x = this.itemInformationAdorner.SelectionLocation.X + this.itemInformationAdorner.AdornerWidth + additionalContent.DesiredSize.Width;
                    var y = this.itemInformationAdorner.SelectionLocation.Y + ((this.itemInformationAdorner.AdornerHeight - additionalContent.DesiredSize.Height) / 2);
                    var rect = new RectangleF((float)x, (float)y, additionalContent.DesiredSize.Width, additionalContent.DesiredSize.Height);
                    additionalContent.Arrange(rect);
                }
                else
                {
                    additionalContent.Arrange(RectangleF.Empty);
                }
            }

            return size;
        }

        /// <summary>
        /// Retrieves the size of the scroll bars.
        /// </summary>
        /// <returns>The size of the scroll bars.</returns>
        protected System.Drawing.Size GetScrollBarsSize()
        {
            // Width and height both come from the same cached scrollbar thickness.
            int height = 0;
            height = this.scrollThicknessCache;

            int width = 0;
            width = this.scrollThicknessCache;

            return new System.Drawing.Size(width, height);
        }

        #endregion

        #region ScaleChanged

        /// <summary>
        /// Determines what should happen when the DPI scale settings of the device has been changed. 
        /// </summary>
        public override void DpiScaleChanged(SizeF scaleFactor)
        {
            // A DPI change becomes an absolute zoom to the horizontal scale factor around the
            // origin, without a viewport update; the vertical factor is not used.
            this.ZoomInternal(scaleFactor.Width, new Point(0, 0), ZoomType.Absolute, false);
        }

        #endregion
        #region Drag and Drop

        ///<summary>  
        /// Adds a shape with image content for the specified image source at the specified position.
        ///</summary>
        ///<param name="source">The image source.</param>
        ///<param name="position">The position on the diagram.</param>
        /// <exception cref="InvalidOperationException">The service locator or its DataTransferService is null.</exception>
        public void AddImageShape(Stream source, Point position)
        {
            // Both checks throw before anything is created. The image is built from the stream by
            // the DataTransferService and added as a shape at the given position.
            IGraphServiceLocator graphServiceLocator = this.ServiceLocator;
            if (graphServiceLocator == null)
            {
                throw new InvalidOperationException("The service locator is null.");
            }

            if (graphServiceLocator.DataTransferService == null)
            {
                throw new InvalidOperationException(
                    "The DataTransferService is null, most probably because of a failed custom service registration.");
            }

            this.AddShape(graphServiceLocator.DataTransferService.CreateImage(source), null, position);
        }

        /// <summary>
        /// Places a shape inside a container shape; a null container means no work. A shape with a
        /// NaN or infinite size goes to the container's content top-left. Otherwise it is centered
        /// on the container bounds: a 200x100 container at (100,50) and a 40x20 shape give
        /// (180,90).
        /// </summary>
        private static void AddShapeToContainer(IShape shape, IContainerShape container)
        {
            if (container != null)
            {
                if (Utils.IsNanOrInfinity(shape.Width) || Utils.IsNanOrInfinity(shape.Height))
                {
                    container.AddItem(shape, container.ContentBounds.TopLeft());
                }
                else
                {
                    container.AddItem(shape, new Point(container.Position.X + (container.Bounds.Width / 2) - (shape.Width / 2), container.Position.Y + (container.Bounds.Height / 2) - (shape.Height / 2)));
                }
            }
        }

        private void InitializeDragAndDrop()
        {
        }

        /// <summary>
        /// Handles the file drop based on the probably dropped content.
        /// </summary>
        /// <param name="fileDrop">The drop result.</param>
        /// <param name="dropPosition">The drop position.</param>
        private void FileTransfer(DataTransferResult fileDrop, Point dropPosition)
        {
            // Dropped file content is handled in this order of priority: an image, then copied
            // items, then a serialized diagram passed to Load, then non-empty text. Image and text
            // use isDrop false, so a selected container shape can receive them.
            if (fileDrop.Image != null)
            {
                this.AddDataTransferData(fileDrop.Image, dropPosition);
            }
            else if (fileDrop.Items != null)
            {
                this.AddDataTransferItems(fileDrop, dropPosition, true);
            }
            else if (!string.IsNullOrEmpty(fileDrop.SerializedDiagram))
            {
                this.Load(fileDrop.SerializedDiagram);
            }
            else if (!string.IsNullOrEmpty(fileDrop.Text))
            {
                this.AddDataTransferData(fileDrop.Text, dropPosition);
            }
        }

        /// <summary>
        /// Handles the element drop based on the probably dropped content.
        /// </summary>
        /// <param name="elementDrop">The drop result.</param>
        /// <param name="usePosition">A value indicating whether to position the drop element or not.</param>
        /// <param name="dropPosition">The drop position.</param>
        private void ElementTransfer(DataTransferResult elementDrop, bool usePosition, Point dropPosition = new Point())
        {
            // When positioning is off and no position was given, the default (0,0) is replaced by
            // the viewport center.
            if (!usePosition && dropPosition == new Point())
            {
                var viewport = this.Viewport;
                dropPosition = viewport.Center();
            }

            if (elementDrop.ShapeSize == new Size(0, 0))
            {
                elementDrop.ShapeSize = new Size();
            }

            // Unlike FileTransfer, items take priority over an image here, and text that is only
            // whitespace is ignored.
            if (elementDrop.Items != null)
            {
                this.AddDataTransferItems(elementDrop, dropPosition, usePosition);
            }
            else if (elementDrop.Image != null)
            {
                this.AddDataTransferData(elementDrop.Image, dropPosition, usePosition);
            }
            else if (!string.IsNullOrWhiteSpace(elementDrop.Text))
            {
                this.AddDataTransferData(elementDrop.Text, dropPosition, usePosition);
            }
        }

        /// <summary>
        /// Creates a shape with content and dimensions according to the data transfer result.
        /// </summary>
        /// <param name="data">The drop result.</param>
        /// <param name="dropPosition">The drop position.</param>
        /// <param name="isDrop">A value indicating whether the data was dropped or used with single click.</param>
        private void AddDataTransferData(object data, Point dropPosition, bool isDrop = false)
        {
            // Creates one shape for the data and optionally nests it. For a click, not a drop, the
            // first selected container shape becomes the target container.
            IContainerShape containerForShape = null;
            IShape container = null;
            if (this.SelectionService.SelectedShapes.Any() && this.SelectionService.SelectedShapes.OfType<IContainerShape>().Any() && !isDrop)
            {
                containerForShape = this.SelectionService.SelectedShapes.OfType<IContainerShape>().First();
            }

            // With an observable graph source, the data is wrapped as the Content of a new
            // RadDiagramShape, turned into a node, and that node is added. AddShape returns the
            // resulting container.
            if (this.ObservableGraphSource != null)
            {
                data = this.ObservableGraphSource.CreateNode(new RadDiagramShape { Content = data });
                container = this.AddShape(data, dropPosition: dropPosition);
            }
            else
            {
                // Without a graph source, a container is generated for the data and the data
                // becomes its content. A RadDiagramShape has its Geometry cleared, and for an
                // image it shows the image and takes the image's pixel width and height.
                container = this.GetShapeContainerForItemOverride(data);
                container.Content = data;
                var shapeContainer = container as RadDiagramShape;
                if (shapeContainer != null)
                {
                    var image = data as Image;
                    shapeContainer.Geometry = null;
                    if (image != null)
                    {
                        shapeContainer.DiagramShapeElement.Image = image;
                        container.Width = image.Width;
                        container.Height = image.Height;
                    }
                }

                this.AddShape(container, dropPosition);
            }

            // Does nothing when no container shape was selected or the data came from a drop.
            AddShapeToContainer(container, containerForShape);
        }

        /// <summary>
        /// Copies the data transferred items to the diagram.
        /// </summary>
        /// <param name="elementDrop">The drop result.</param>
        /// <param name="dropPosition">The dropped position.</param>
        /// <param name="usePosition">A value indicating whether to position the drop element or not.</param>
        private void AddDataTransferItems(DataTransferResult elementDrop, Point dropPosition, bool usePosition)
        {
            // The controller merges the transferred items, using the source diagram id, the drop
            // position and the shape size from the transfer result.
            this.controller.MergeItems(elementDrop.Items, elementDrop.DiagramId, usePosition, dropPosition, elementDrop.ShapeSize);
        }

        private void OnDrop(object sender, RadDragDropEventArgs args)
        {
        }

        #endregion
    }
}
