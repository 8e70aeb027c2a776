/*
 * Routes mouse and keyboard input of the diagram element to its input behavior and controller, and
 * keeps adorners, selection and per-item settings in step with property changes. The static
 * property-changed callbacks push each new diagram-level value down to the diagram items through
 * DiagramItems() and then refresh the adorner state that depends on those items. Selection is
 * mirrored across SelectedItem, SelectedIndex and the controller. The shouldChangeSelection flag
 * stops the mirrored writes from feeding back into the controller. Adorners are created in
 * ResolveAdorners and later placed from the selection bounds and the adorner service's angle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Diagram.Input;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.Primitives;
using Telerik.Windows.Diagrams.Core;
using RoutedEventArgs = Telerik.WinControls.UI.Diagrams.RoutedEventArgs;
using Point = Telerik.Windows.Diagrams.Core.Point;
using Rect = Telerik.Windows.Diagrams.Core.Rect;
using SelectionMode = Telerik.Windows.Diagrams.Core.SelectionMode;
using Size = System.Drawing.Size;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the RadDiagramElement that is used in RadDiagram
    /// </summary>
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal
    {
        /// <summary>
        /// Resizing and rotation handles are enabled only when at least one shape is selected and
        /// every selected shape allows the action. For example, with two shapes selected where one
        /// has IsRotationEnabled false, rotation is disabled while resizing can stay enabled.
        /// </summary>
        internal void UpdateManipulationAdornerState()
        {
            if (this.manipulationAdorner != null)
            {
                // Only shapes count here, so a selection made only of connections gives a count of
                // zero and disables both handles. The query is lazy and is enumerated again by
                // each Count and Any call below.
                var selectedShapes = SelectionService.SelectedItems.OfType<IShape>();
                this.manipulationAdorner.IsResizingEnabled = selectedShapes.Count() != 0 && !selectedShapes.Any(s => !s.IsResizingEnabled);
                this.manipulationAdorner.IsRotationEnabled = selectedShapes.Count() != 0 && !selectedShapes.Any(s => !s.IsRotationEnabled);
            }
        }

        /// <summary>
        /// Lets callers outside the element send a mouse move through the same override, so the
        /// input behavior sees it first.
        /// </summary>
        internal void CallMouseMove(MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The input behavior gets the move first. Base handling runs only when the behavior
            // reports that it did not consume the move.
            if (!this.InputBehavior.HandleMouseMove(e))
            {
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Sends a press straight to the input behavior without going through OnMouseDown.
        /// </summary>
        internal void CallMouseDown(MouseEventArgs e)
        {
            this.InputBehavior.HandleMouseDown(e);
        }

        /// <summary>
        /// Sends the key straight to the input behavior, which handles it separately from the
        /// controller-based OnKeyDownHandled path.
        /// </summary>
        internal void CallOnKeyDown(KeyEventArgs e)
        {
            this.InputBehavior.HandleKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Wraps the key code in the controller's key arguments, with the Shift flag passed as
        /// false. The event is marked handled only when the controller reports that it consumed the
        /// key, so keys the controller ignores keep their normal processing.
        /// </summary>
        protected virtual void OnKeyDownHandled(object sender, KeyEventArgs e)
        {
            var hasShift = false;
            var handled = this.controller.KeyDown(new KeyArgs(e.KeyCode, hasShift));
            if (handled)
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Key release is forwarded with the Shift flag false, and its result is not used to mark
        /// the event handled.
        /// </summary>
        protected virtual void OnKeyUpHandled(object sender, KeyEventArgs e)
        {
            this.controller.KeyUp(new KeyArgs(e.KeyCode, false));
        }


        /// <summary>
        /// Delete is available only when the selection is not empty and no selected item has
        /// AllowDelete false. An empty selection gives CanExecute false, because Any finds no
        /// locked item but the count check fails.
        /// </summary>
        protected virtual void OnCanExecuteDeleteCommandOverride(object sender, CanExecuteRoutedEventArgs e)
        {
            bool containsLockedItem = SelectionService.SelectedItems.Any(s => !s.AllowDelete);
            e.CanExecute = this.SelectionService.SelectedItemsCount > 0 && !containsLockedItem;
        }

        /// <summary>
        /// If any selected item forbids deletion, nothing is deleted, not even the unlocked items.
        /// An in-progress drawing is still completed in either case.
        /// </summary>
        protected virtual void OnDeleteCommandExecutedOverride(object sender, ExecutedRoutedEventArgs e)
        {
            bool containsLockedItem = SelectionService.SelectedItems.Any(s => !s.AllowDelete);
            if (!containsLockedItem)
            {
                this.controller.DeleteItems(this.SelectionService.SelectedItems, true);
            }

            // Both the drawing adorner and its service are checked for null, because either may be
            // absent before the adorners are resolved.
            if (this.drawingAdorner != null && this.drawingAdorner.DrawingService != null)
            {
                this.drawingAdorner.DrawingService.CompleteDraw();
            }
        }

        /// <summary>
        /// The bounds are computed once, before the items toggle their connectors. The same bounds
        /// and the current adorner angle then feed both the manipulation adorner and the connection
        /// adorner.
        /// </summary>
        protected virtual void OnIsConnectorsManipulationEnabledChanged(bool oldValue, bool newValue)
        {
            Rect adornerBounds = this.CalculateAdornerBounds();
            this.DiagramItems().ForEach(i => i.ToggleConnectorsManipulation(newValue));

            UpdateManipulationAdorner(adornerBounds, this.AdornerService.AdornerAngle);
            UpdateConnectionManipulationAdorner(adornerBounds);
        }

        /// <summary>
        /// Handles ActivationChanged events for all existing Connectors.
        /// </summary>
        internal static void OnConnectorActivationChanged(object sender, RoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram != null)
            {
                // Guards against re-entry: setting IsActive to false below raises this handler
                // again, and that inner call must neither change activeConnector nor publish a
                // second event.
                if (diagram.connectorActivating)
                {
                    return;
                }

                IConnector connector = e.Source as IConnector;
                if (connector != null)
                {
                    // Keeps at most one active connector per diagram by switching off the
                    // previously active one before recording the new state.
                    if (diagram.activeConnector != null)
                    {
                        diagram.connectorActivating = true;
                        diagram.activeConnector.IsActive = false;
                        diagram.connectorActivating = false;
                    }

                    // The source connector is recorded only if it is now active, so an event
                    // raised by a deactivation leaves no active connector.
                    diagram.activeConnector = connector.IsActive ? connector : null;

                    // Every activation change that reaches this point is published to diagram
                    // event subscribers, whether the connector was switched on or off.
                    ConnectorActivationChangedEventArgs args = new ConnectorActivationChangedEventArgs(connector);
                    diagram.PublishDiagramEvent(DiagramEvent.ConnectorActivationChanged, args); 
                }
            }
        }

        #region Properties  
        #region Dependency Properties

        #region Private
        /// <summary>
        /// Passes the change to the instance, which asks the controller to activate the newly
        /// assigned tool.
        /// </summary>
        private static void OnActiveToolPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {            
            ((RadDiagramElement)d).OnActiveToolChanged();
        }

        /// <summary>
        /// Swapping the graph source raises the changing event and moves the collection-changed
        /// subscriptions from the old source to the new one. It then lets the controller rebuild
        /// from the new source and finally raises the changed event.
        /// </summary>
        private static void OnGraphSourcePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram == null)
            {
                return;
            }

            diagram.RaiseGraphSourceChangingEvent();

            // The flag stays set for the whole swap, so item changes caused by the controller can
            // be told apart from other edits. It is cleared before the changed event, so handlers
            // of that event see it false.
            diagram.isItemsChangingFromGraphSource = true;

            var oldGraphSource = e.OldValue as IGraphSource;
            // The old source is detached first, so its collection changes stop reaching this
            // diagram. A null old or new source simply skips that step.
            if (oldGraphSource != null)
            {
                diagram.DetachCollectionChangedEvent(oldGraphSource);
            }

            var newGraphSource = e.NewValue as IGraphSource;
            if (newGraphSource != null)
            {
                diagram.AttachCollectionChangedEvent(newGraphSource);
            }

            // The controller is notified even when the new source is null.
            diagram.controller.OnGraphSourceChanged(newGraphSource);

            diagram.isItemsChangingFromGraphSource = false;

            diagram.RaiseGraphSourceChangedEvent();
        }
        
        private static void OnTemplateRelatedPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
        }

        private static void OnSelectedItemPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            RadDiagramElement diagram = d as RadDiagramElement;

            // Returns early while UpdateSelectionProperties writes SelectedItem, because that
            // method clears shouldChangeSelection to avoid a feedback loop.
            if (diagram == null || !diagram.shouldChangeSelection)
            {
                return;
            }

            // Reads back the stored, already coerced value and maps it to its container before
            // assigning it to SelectedItem.
            object rawItem = diagram.GetValue(e.Property);
            IDiagramItem item = diagram.ContainerGenerator.ContainerFromItem(rawItem);
            diagram.SelectedItem = item;
        }

        /// <summary>
        /// Unboxes the old and new flag values for the virtual handler, which toggles connectors on
        /// the items and refreshes both adorners.
        /// </summary>
        private static void IsConnectorsManipulationEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.OnIsConnectorsManipulationEnabledChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }

        /// <summary>
        /// Pushes the new value to every item, then recomputes the adorner's resize and rotation
        /// flags, which are derived from the selected shapes' settings.
        /// </summary>
        private static void IsResizingEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.IsResizingEnabled = (bool)e.NewValue);
                diagram.UpdateManipulationAdornerState();
            }
        }

        /// <summary>
        /// Same pattern as resizing: items take the value first, then the adorner flags are
        /// recomputed from them.
        /// </summary>
        private static void IsRotationEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.IsRotationEnabled = (bool)e.NewValue);
                diagram.UpdateManipulationAdornerState();
            }
        }

        private static void IsBackgroundSurfaceVisiblePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            RadDiagramElement diagram = d as RadDiagramElement;

            if (diagram != null)
            {
                // False hides the background grid with Hidden rather than Collapsed.
                diagram.BackgroundGrid.Visibility = ((bool)e.NewValue) ? ElementVisibility.Visible : ElementVisibility.Hidden;
            }            
        }

        /// <summary>
        /// This callback and the Allow* callbacks below overwrite the matching setting on every
        /// current item with the diagram-level value. Any value set on an individual item before
        /// the change is replaced.
        /// </summary>
        private static void IsDraggingEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.IsDraggingEnabled = (bool)e.NewValue);
            }
        }

        private static void AllowDeletePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.AllowDelete = (bool)e.NewValue);
            }
        }

        private static void AllowCutPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.AllowCut = (bool)e.NewValue);
            }
        }

        private static void AllowCopyPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.AllowCopy = (bool)e.NewValue);
            }
        }

        private static void AllowPastePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.AllowPaste = (bool)e.NewValue);
            }
        }

        /// <summary>
        /// After the items take the new visibility, the manipulation adorner is recalculated from
        /// the current selection bounds and angle.
        /// </summary>
        private static void IsManipulationAdornerVisiblePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                diagram.DiagramItems().ForEach(i => i.IsManipulationAdornerVisible = (bool)e.NewValue);
                diagram.UpdateManipulationAdorner();
            }
        }

        private static void OnViewportPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            RadDiagramElement diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                // The cached viewport field is updated before OnViewportChanged runs, so code that
                // reads the field during the change sees the new rectangle.
                diagram.viewport = (Rect)e.NewValue;
                diagram.OnViewportChanged((Rect)e.OldValue, (Rect)e.NewValue);
            }            
        }

        /// <summary>
        /// Clamps the snap value to at least 1. For example, 0 or -5 is stored as 1, while 10 is
        /// kept as 10.
        /// </summary>
        private static object CoerceSnapProperty(RadObject d, object value)
        {
            int newValue = (int)value;

            if(newValue <= 1)
            {
                return 1;
            }

            return value;
        }

        private static bool ValidateSelectedIndex(object o)
        {
            // Validation accepts -1 for no selection and any non-negative index, so -2 is
            // rejected. The upper bound is not checked here, because it depends on the item count
            // and is handled during coercion.
            int i = (int)o;  
            return i >= -1;
        }

        /// <summary>
        /// Until the diagram is in a valid state, any index is kept as given. After that, an index
        /// past the last item becomes -1; for example, 5 with three items gives -1. Any index also
        /// becomes -1 when SelectionMode is None.
        /// </summary>
        private static object CoerceSelectedIndex(RadObject d, object value)
        {
            RadDiagramElement diagram = (RadDiagramElement)d;  
            if (!diagram.IsInValidState(false))
            {
                return value;
            }

            if (value is int && (int)value >= diagram.Items.Count)
            {
                return -1;
            }
            else if (diagram.SelectionMode == SelectionMode.None)
            {
                return -1;
            }

            return value;
        }

        private static void OnSelectedIndexChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            RadDiagramElement diagram = (RadDiagramElement)d;

            // Skips the change while selection properties are being mirrored or the diagram is not
            // in a valid state.
            if (diagram == null || !diagram.shouldChangeSelection || !diagram.IsInValidState(false))
            {
                return;
            }

            int index = (int)diagram.GetValue(e.Property);
            // An index of -1 or one out of range maps to a null item. The controller is then
            // called with false, where the routed Selected handler passes true.
            RadElement item = (index > -1 && index < diagram.Items.Count) ? diagram.Items[index] : null;
            RadDiagramItem selectedItem = diagram.ContainerGenerator.ContainerFromItem(item);
            diagram.controller.SelectItem(selectedItem, false);
        }

        /// <summary>
        /// Before load, any value passes through unchanged. After load, SelectionMode None returns
        /// the current SelectedItem, which rejects the change. A value that is not in Items is
        /// coerced to null. A value already at SelectedIndex skips the linear Contains search.
        /// </summary>
        private static object CoerceSelectedItem(RadObject d, object value)
        {
            RadDiagramElement diagram = (RadDiagramElement)d;

            if (!diagram.isLoaded)
            {
                return value;
            }

            if (diagram.SelectionMode == SelectionMode.None)
            {
                return diagram.SelectedItem;
            }
            else if (value != null)
            {
                int index = diagram.SelectedIndex;
                if (index > -1 && index < diagram.Items.Count && diagram.Items[index] == value)
                {
                    // there is no need to search the item if it's in the same place 
                    return value;
                }
                else if (!((IEnumerable<object>)diagram.Items).Contains(value))
                {
                    // the item is not currently in the Panel.Children collection
                    return null;
                }
            }

            return value;
        }

        #endregion

        #endregion ///Dependency Properties

        /// <summary>
        /// Routed Selected events from items reach the controller with the event source as the
        /// item. A source that is not an IDiagramItem is passed as null.
        /// </summary>
        private static void OnSelected(object sender, RoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram != null)
            {
                diagram.controller.SelectItem(e.Source as IDiagramItem, true);
            }
        }

        /// <summary>
        /// Routed Unselected events are handled the same way, through the controller's deselection.
        /// </summary>
        private static void OnUnselected(object sender, RoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram != null)
            {
                diagram.controller.DeselectItem(e.Source as IDiagramItem);
            }
        }

        /// <summary>
        /// Prepares each item's container again with the override that matches its kind. Containers
        /// that are neither shapes nor connections are left as they are.
        /// </summary>
        private void UpdateStylesAndTemplates()
        {
            for (int i = 0; i < this.Items.Count; ++i)
            {
                RadElement model = this.Items[i];
                var container = this.GetContainerFromItem(model);

                if (container is RadDiagramShapeBase)
                {
                    this.PrepareShapeContainerForItemOverride(container, model);
                }
                else if (container is RadDiagramConnection)
                {
                    this.PrepareConnectionContainerForItemOverride(container, model);
                }
            }
        }

        #region Misc
        /// <summary>
        /// Setting a new tip also hides the adorner's additional content, so a stale extra panel is
        /// not shown next to the new tip.
        /// </summary>
        private void UpdateInformationTip(object tip)
        {
            if (this.itemInformationAdorner != null)
            {
                this.itemInformationAdorner.InformationTip = tip;
                this.itemInformationAdorner.IsAdditionalContentVisible = false;
            }
        }

        /// <summary>
        /// shouldChangeSelection is cleared while SelectedItem and SelectedIndex are written from
        /// the selection, so their change callbacks return early instead of sending the selection
        /// back to the controller. SelectedIndex becomes -1 when nothing is selected or the first
        /// selected item is not in Items.
        /// </summary>
        private void UpdateSelectionProperties()
        {
            this.shouldChangeSelection = false;
            this.SelectedItem = this.SelectedItems.FirstOrDefault();
            this.SelectedIndex = this.Items.IndexOf(this.SelectedItem as RadElement);
            this.shouldChangeSelection = true;
        }

        private void OnActiveToolChanged()
        {
            this.controller.ActivateTool(this.ActiveTool);
        }

        /// <summary>
        /// A size change updates the scrollbars and then refreshes both background grids, passing
        /// true to each Refresh.
        /// </summary>
        private void RadDiagramSizeChanged(object sender, EventArgs e)
        {
            if (this != null)
            {
                ((IGraphInternal)this).UpdateScrollbars();
            }

            this.BackgroundGrid.Refresh(true);
            this.BackgroundPageGrid.Refresh(true);
        }
        
        /// <summary>
        /// The viewport is recomputed whenever the main panel is resized.
        /// </summary>
        private void MainPanelSizeChanged(object sender, EventArgs e)
        {            
            this.UpdateViewport();
        }

        /// <summary>
        /// Places the information adorner at the bottom-left corner of the selection bounds. An
        /// empty selection falls back to a zero rectangle at the origin.
        /// </summary>
        private void UpdateItemInformationAdornerPosition()
        {
            if (this.itemInformationAdorner == null)
            {
                return;
            }

            Rect bounds = this.SelectionService.GetSelectionBounds(((IGraph)this).IsVirtualizing, true);
            Rect b = bounds;

            Rect adornerBounds = b != Rect.Empty ? b : new Rect(0, 0, 0, 0);

            // Floors the origin and rounds the far edge up, so the adorner covers whole pixels.
            // For example, X 10.4 and width 20.3 give x 10 and width ceil(30.7 - 10) = 21.
            double x = System.Math.Floor(adornerBounds.X);
            double y = System.Math.Floor(adornerBounds.Y);
            this.itemInformationAdorner.AdornerWidth = System.Math.Ceiling(adornerBounds.Width + adornerBounds.X - x);
            this.itemInformationAdorner.AdornerHeight = System.Math.Ceiling(adornerBounds.Height + adornerBounds.Y - y);
            this.itemInformationAdorner.SelectionLocation = new System.Drawing.PointF((float)adornerBounds.X, (float)adornerBounds.Y);

            this.itemInformationAdorner.SetLocation(adornerBounds.X, adornerBounds.Bottom);
            
            // For angles strictly between 60 and 120 degrees with a non-empty selection, the
            // rotation handle's bounds are merged into the area, so the adorner also covers that
            // handle. The adorner's layout is updated before the handle bounds are read.
            if (this.AdornerService.AdornerAngle > 60 && this.AdornerService.AdornerAngle < 120 
                && this.SelectionService.SelectedItemsCount != 0 && this.manipulationAdorner != null)
            {
                this.itemInformationAdorner.UpdateLayout();

                Rect rotationBounds = this.manipulationAdorner.PartResolver.GetRotationElementBounds(false);

                adornerBounds = Utils.Union(adornerBounds, rotationBounds);
                this.itemInformationAdorner.SelectionLocation = new System.Drawing.PointF((float)adornerBounds.X, (float)adornerBounds.Y);
                this.itemInformationAdorner.AdornerWidth = System.Math.Ceiling(adornerBounds.Width);
                this.itemInformationAdorner.AdornerHeight = System.Math.Ceiling(adornerBounds.Height);

                // The pixel size is truncated to int from the width and height, which were already
                // rounded up.
                this.itemInformationAdorner.Size = new Size((int)this.itemInformationAdorner.AdornerWidth, (int)this.itemInformationAdorner.AdornerHeight);
            }
        }

        private void UpdateItemInformationAdornerAdditionalContentVisiblity(bool isVisible)
        {
            if (this.itemInformationAdorner != null)
            {
                this.itemInformationAdorner.IsAdditionalContentVisible = isVisible;
            }
        }

        private void UpdateItemInformationAdornerInformationTipVisiblity(bool isVisible)
        {
            if (this.itemInformationAdorner != null)
            {
                this.itemInformationAdorner.IsInformationTipVisible = isVisible;
            }
        }

        private void GlimpseItemInformationAdornerInformationTip()
        {
            if (this.itemInformationAdorner != null)
            {
                this.itemInformationAdorner.GlimpseInformationTip();
            }
        }
        
        /// <summary>
        /// Does nothing when the hosting control has a Site, which Windows Forms assigns at design
        /// time.
        /// </summary>
        internal void UpdateFocusedElement()
        {
            if (this.ElementTree != null && this.ElementTree.Control != null && this.ElementTree.Control.Site != null)
            {
                return;
            }

            // Focus moves only after a click on the diagram or a change to the items collection.
            // Only isDiagramClicked is reset afterwards.
            if (this.isDiagramClicked || this.isItemsCollectionChanged)
            {
                if (this.Items.Count > 0)
                {
                    bool focusItem = false;
                    // With no selected index, the first item that is a FrameworkElement gets
                    // focus. The diagram itself takes focus only when no item is a
                    // FrameworkElement, or when there are no items at all.
                    if (this.SelectedIndex == -1)
                    {
                        IDiagramItem item = this.DiagramItems().FirstOrDefault(t => t is FrameworkElement);
                        if (item != null)
                        {
                            FrameworkElement element = item as FrameworkElement;

                            // If there is an item we want to use it rather than the diagram.
                            if (element != null)
                            {
                                element.Focus();
                                focusItem = true;
                            }
                        }
                    }

                    if (!focusItem && !this.DiagramItems().Any(t => t is FrameworkElement))
                    {
                        // try to focus the diagram if there is no item to focus
                        this.Focus();
                    }
                }
                else
                {
                    this.Focus();
                }

                this.isDiagramClicked = false;
            }
        }
        #endregion

        #endregion ///Properties

        #region Methods

        #region Private methods

        /// <summary>
        /// Creates each adorner, links it back to this diagram and adds it to a panel. The drawing,
        /// manipulation and connection adorners go to mainPanel. The alignment adorner and a second
        /// drawing adorner go to scrollPanel, and drawingAdorner finally refers to the one in
        /// scrollPanel.
        /// </summary>
        private void ResolveAdorners()
        {
            drawingAdorner = new DrawingAdorner();
            if (drawingAdorner != null)
            {
                drawingAdorner.Diagram = this;
                mainPanel.Children.Add(drawingAdorner);
            }

            manipulationAdorner = new ManipulationAdorner();
            if (manipulationAdorner != null)
            {
                manipulationAdorner.Diagram = this;
                mainPanel.Children.Add(manipulationAdorner);
                // The manipulation adorner starts at 1 by 1, and its resize and rotation flags are
                // computed right away from the current selection.
                manipulationAdorner.Size = new Size(1, 1);
                this.UpdateManipulationAdornerState();
            }

            connectionManipulationAdorner = new ConnectionManipulationAdorner();
            if (connectionManipulationAdorner != null)
            {
                connectionManipulationAdorner.Diagram = this;
                mainPanel.Children.Add(connectionManipulationAdorner);
            }
            
            alignmentAdorner = new AlignmentAdorner();
            if (alignmentAdorner != null)
            {
                alignmentAdorner.Diagram = this;                
                scrollPanel.Children.Add(alignmentAdorner); 
            }

            drawingAdorner = new DrawingAdorner();
            drawingAdorner.Diagram = this;
            scrollPanel.Children.Add(drawingAdorner);
        }

        /// <summary>
        /// Each handler is removed before it is added, so repeated calls leave one subscription per
        /// scrollbar. A null scrollbar is skipped.
        /// </summary>
        private void ResolveScrollbars()
        {
            if (this.horizontalScrollbar != null)
            {
                this.horizontalScrollbar.ValueChanged -= this.OnHorizontalScrollbarValueChanged;
            }

            if (this.horizontalScrollbar != null)
            {
                this.horizontalScrollbar.ValueChanged += this.OnHorizontalScrollbarValueChanged;
            }

            if (this.verticalScrollbar != null)
            {
                this.verticalScrollbar.ValueChanged -= this.OnVerticalScrollbarValueChanged;
            }

            if (this.verticalScrollbar != null)
            {
                this.verticalScrollbar.ValueChanged += this.OnVerticalScrollbarValueChanged;
            }
        }

        /// <summary>
        /// Recomputes the selection-based bounds and reuses the adorner service's current angle.
        /// </summary>
        private void UpdateManipulationAdorner()
        {
            Rect adornerBounds = this.CalculateAdornerBounds();
            this.UpdateManipulationAdorner(adornerBounds, AdornerService.AdornerAngle);
        }

        private void UpdateManipulationAdorner(Rect adornerBounds, double rotationAngle)
        {
            if (this.manipulationAdorner == null)
            {
                return;
            }

            // A single selected item that is not rotatable makes the bounds invalid, which hides
            // the adorner for the whole selection.
            bool isRotatable = this.SelectionService.SelectedItems.All(p => p.IsRotatable);

            // Bounds are valid only when they differ from the default rectangle and all four
            // values are finite. Update receives the validity flag, so invalid bounds still update
            // the adorner but skip the placement below.
            bool isValid = adornerBounds != default(Rect) && isRotatable && !Utils.IsNanOrInfinity(adornerBounds.X)
                && !Utils.IsNanOrInfinity(adornerBounds.Y) && !Utils.IsNanOrInfinity(adornerBounds.Width) && !Utils.IsNanOrInfinity(adornerBounds.Height);

            this.manipulationAdorner.Update(this.SelectionService.SelectedItems, isValid);

            
            if (isValid)
            {
                // Uses the same pixel snapping as the information adorner. For example, X 3.6 and
                // width 4 give x 3 and width ceil(7.6 - 3) = 5.
                double x = Math.Floor(adornerBounds.X);
                double y = Math.Floor(adornerBounds.Y);
                double adornerWidth = Math.Ceiling(adornerBounds.Width + adornerBounds.X - x);
                double adornerHeight = Math.Ceiling(adornerBounds.Height + adornerBounds.Y - y);

                this.manipulationAdorner.Move(new Point(x, y));
                this.manipulationAdorner.Resize(adornerWidth, adornerHeight);
                this.manipulationAdorner.Rotate(rotationAngle);
            }
        }

        private void UpdateConnectionManipulationAdorner(Rect adornerBounds)
        {
            if (this.connectionManipulationAdorner == null)
            {
                return;
            }
            bool isRotatable = this.SelectionService.SelectedItems.All(p => p.IsRotatable);

            // The connection adorner also rejects empty bounds and applies the same rotatable rule
            // to the selected items.
            bool isValid = !adornerBounds.IsEmpty && adornerBounds != default(Rect) && isRotatable;

            this.connectionManipulationAdorner.Update(this.SelectionService.SelectedItems, isValid);
        }
        #endregion
        #endregion
    }
}
