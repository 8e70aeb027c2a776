/*
 * Runs a drag-and-drop session for docking items: a dock window, a tool tab strip or a floating
 * window follows the mouse, docking guides appear over the target under the cursor, and the final
 * position becomes either a floating placement or a docking transaction. A session starts when
 * CanStart resolves the context kind and drag mode. PerformStart then sets up floating, mouse
 * capture and the message hook, and Drag runs on every mouse move to update the drop anchor,
 * guides, hit test, hint and dragged object. Keyboard, mouse and focus messages end the session.
 * OnStopping releases capture, Commit applies the result and PerformStop clears the session
 * fields. The methods share the fields currMouse, dropAnchor, guideHitTest, draggedWindow and
 * dragStart.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.Docking;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Versioning;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropService : StateService, IMessageListener
    {
        #region Fields

        /// <summary>
        /// Win32 message identifiers handled in PreviewMessage alongside the shared Constants
        /// values; WM_MOVING arrives while a window is being moved, so it is routed to Drag like a
        /// mouse move.
        /// </summary>
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_RBUTTONDOWN = 0x0204;
        const int WM_MOVING = 0x0216;

        /// <summary>
        /// Screen point where the drag began. It is null until Start(context, point) supplies it or
        /// PerformStart takes the current mouse position, and PerformStop resets it to null.
        /// GetDragLocation and GetFloatingLocation read .Value, so they run only inside a session.
        /// </summary>
        Point? dragStart = null;
        /// <summary>
        /// Screen location the dragged window or preview had at drag start; GetDragLocation adds
        /// the mouse offset from dragStart to it.
        /// </summary>
        Point draggedPaneInitialLocation;
        /// <summary>
        /// Cached from DWMAPI at start; when composition is off, MoveDraggedObject repaints the
        /// dock manager after each move.
        /// </summary>
        bool compositionEnabled = true;
        bool showDockingGuides = true;

        /// <summary>
        /// currMouse is the screen position of the current drag step and prevMouse the last one
        /// processed, so Auto behavior can skip repeated positions. PerformStop sets prevMouse to
        /// int.MinValue on both axes, so the first move of the next session is never taken as a
        /// repeat.
        /// </summary>
        Point currMouse;
        Point prevMouse;

        /// <summary>
        /// Floating window moved live in Immediate mode; it stays null in Preview mode, where
        /// dragPreview moves instead.
        /// </summary>
        FloatingWindow draggedWindow;

        /// <summary>
        /// dropAnchor is the panel under the mouse that the center guide is centered on, recomputed
        /// on every Drag step; guideHitTest records which guide and dock position the mouse is
        /// over, and is Empty when none.
        /// </summary>
        SplitPanel dropAnchor;
        DockingGuideHitTest guideHitTest;

        /// <summary>
        /// True while this service is registered with RadMessageFilter, so it is added once per
        /// session and removed in PerformStop or on the first message seen after the service
        /// stopped.
        /// </summary>
        bool messageFilterAdded;
        /// <summary>
        /// Mask of edge guides that may appear around the dock manager; an edge guide is shown only
        /// when its AllowedDockPosition overlaps this mask.
        /// </summary>
        AllowedDockPosition dockManagerEdges = AllowedDockPosition.All;

        private DragDropContext dragContext;

        /// <summary>
        /// dragMode is the configured mode, with Auto resolved per context in GetDragMode;
        /// currentDragMode is the mode resolved for the running session.
        /// </summary>
        DragDropMode dragMode = DragDropMode.Auto;
        DragDropBehavior behavior = DragDropBehavior.Auto;
        DragDropMode currentDragMode;

        /// <summary>
        /// allowedStates is the configured set; currentAllowedStates is the set in force for this
        /// session, narrowed by UpdateAllowedDockStates for documents and design mode.
        /// </summary>
        AllowedDockState allowedStates = AllowedDockState.All;
        AllowedDockState currentAllowedStates;

        /// <summary>
        /// dragPreview is the outline moved in Preview mode, hintPopup shows the area a drop would
        /// fill, and dockingGuides holds one popup per DockingGuidesPosition. RecreateGuides
        /// rebuilds all of them when the dock manager or its guide template changes.
        /// </summary>
        DockingHintPopup dragPreview;
        DockingHintPopup hintPopup;
        DockingGuidePopup[] dockingGuides;

        /// <summary>
        /// Cursors shown while a document window is dragged; UpdateDocumentCursor picks one on each
        /// move, depending on whether a drop target exists.
        /// </summary>
        public static Cursor DocumentDragValid;
        public static Cursor DocumentDragInvalid;

        /// <summary>
        /// Keys into the inherited Events list, so storage is used only for handlers that are
        /// subscribed.
        /// </summary>
        static readonly object DraggingEventKey = new object();
        static readonly object HitTestEventKey = new object();
        static readonly object DragDropTargetEventKey = new object();
        static readonly object AllowedDockPositionEventKey = new object();
        static readonly object GuidesRecreatedEventKey = new object();

        #endregion

        #region Initialization

        /// <summary>
        /// Loads the two document drag cursors once, from resources embedded next to this type.
        /// </summary>
        static DragDropService()
        {
            Type DragDropServiceType = typeof(DragDropService);
            string ResourcesName = "Telerik.WinControls.UI.Docking.Resources.";
            DocumentDragValid = ResourceHelper.CursorFromResource(DragDropServiceType, ResourcesName + "DocumentValid.cur");
            DocumentDragInvalid = ResourceHelper.CursorFromResource(DragDropServiceType, ResourcesName + "DocumentInvalid.cur");
        }

        #endregion

        #region IMessageListener Members

        /// <summary>
        /// Requests both message-retrieval and window-procedure hooks: mouse and keyboard input
        /// arrives through PreviewMessage, and focus loss through PreviewWndProc.
        /// </summary>
        InstalledHook IMessageListener.DesiredHook
        {
            get { return InstalledHook.GetMessage | InstalledHook.CallWndProc; }
        }

        /// <summary>
        /// Drives the session from the message loop in Auto behavior. Escape stops without
        /// committing. Mouse-move and window-moving messages feed Drag and are swallowed. Left
        /// button up, in the client or non-client area, and right button down stop with commit. All
        /// other messages pass through untouched.
        /// </summary>
        MessagePreviewResult IMessageListener.PreviewMessage(ref Message msg)
        {
            // A listener still registered after the session ended removes itself on the next
            // message instead of acting on it.
            ServiceState state = this.State;
            if (state == ServiceState.Stopped || state == ServiceState.Initial)
            {
                RadMessageFilter.Instance.RemoveListener(this);
                this.messageFilterAdded = false;
                return MessagePreviewResult.NotProcessed;
            }

            // For key messages WParam holds the virtual key; other cases ignore this value. A
            // direct IntPtr-to-int conversion checks for overflow in a 64-bit process, while going
            // through long and then int truncates instead.
            Keys keyValue = (Keys)(int)(long)msg.WParam;

            switch (msg.Msg)
            {
                case Constants.WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                    if (keyValue == Keys.Escape)
                    {
                        this.Stop(false);
                        return MessagePreviewResult.ProcessedNoDispatch;
                    }
                    break;

                case Constants.WM_MOUSEMOVE:
                case WM_MOVING:
                    // An exception from one drag step is swallowed so it does not escape into the
                    // message loop; the message is still reported as processed.
                    try
                    {
                        this.Drag(Control.MousePosition);
                    }
                    catch (Exception)
                    {
                    }
                    return MessagePreviewResult.ProcessedNoDispatch;

                case Constants.WM_LBUTTONUP:
                case Constants.WM_NCLBUTTONUP:
                case WM_RBUTTONDOWN:
                    this.Stop(true);
                    return MessagePreviewResult.ProcessedNoDispatch;
            }

            return MessagePreviewResult.NotProcessed;
        }

        /// <summary>
        /// Losing keyboard focus, for example when another application is activated, ends the
        /// session without committing.
        /// </summary>
        void IMessageListener.PreviewWndProc(Message msg)
        {
            if (msg.Msg == Constants.WM_KILLFOCUS)
                this.Stop(false);
        }

        void IMessageListener.PreviewSystemMessage(SystemMessage message, Message msg)
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the dock window has changed its position.
        /// </summary>
        public event CancelEventHandler Dragging
        {
            // Raised by OnDragging on every Drag step; setting Cancel stops the session without
            // committing.
            add { this.Events.AddHandler(DragDropService.DraggingEventKey, value); }
            remove { this.Events.RemoveHandler(DragDropService.DraggingEventKey, value); }
        }

        /// <summary>
        /// Raised by HitTestGuides on every step with the drop anchor and the guide hit; the
        /// handler can replace the hit test.
        /// </summary>
        public event DragDropHitTestEventHandler PreviewHitTest
        {
            add { this.Events.AddHandler(DragDropService.HitTestEventKey, value); }
            remove { this.Events.RemoveHandler(DragDropService.HitTestEventKey, value); }
        }

        /// <summary>
        /// Raised by GetDropTarget; the handler can replace the panel found under the mouse,
        /// including with null.
        /// </summary>
        public event DragDropTargetEventHandler PreviewDropTarget
        {
            add { this.Events.AddHandler(DragDropService.DragDropTargetEventKey, value); }
            remove { this.Events.RemoveHandler(DragDropService.DragDropTargetEventKey, value); }
        }

        /// <summary>
        /// Raised by GetCenterGuideAllowedPosition; the handler can change which positions the
        /// center guide offers.
        /// </summary>
        public event DragDropDockPositionEventHandler PreviewDockPosition
        {
            add { this.Events.AddHandler(DragDropService.AllowedDockPositionEventKey, value); }
            remove { this.Events.RemoveHandler(DragDropService.AllowedDockPositionEventKey, value); }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Lets the service run in the designer; GetDragMode and UpdateAllowedDockStates then force
        /// Preview mode and restrict the allowed states.
        /// </summary>
        public override bool AvailableAtDesignTime
        {
            get { return true; }
        }

        /// <summary>
        /// Disposes the guide popups and the hint popup and clears their fields, so a later
        /// RecreateGuides finds nothing left to dispose.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            if (this.dockingGuides != null)
            {
                foreach (DockingGuidePopup popup in this.dockingGuides)
                {
                    popup.Dispose();
                }
                this.dockingGuides = null;
            }
            if (this.hintPopup != null)
            {
                this.hintPopup.Dispose();
                this.hintPopup = null;
            }
            base.DisposeManagedResources();
        }

        /// <summary>
        /// A new dock manager needs popups built from its own guide template.
        /// </summary>
        protected override void OnDockManagerChanged()
        {
            base.OnDockManagerChanged();
            RecreateGuides();
        }

        /// <summary>
        /// Only dock windows, tab strips and floating windows are accepted as drag sources.
        /// </summary>
        protected override bool IsContextValid(object context)
        {
            return context is IDockWindow ||
                context is DockTabStrip ||
                context is FloatingWindow;
        }

        /// <summary>
        /// Stores the resolved context kind and drag mode in dragContext and currentDragMode, which
        /// PerformStart reads; the fields are set even when false is returned. Immediate mode
        /// requires at least one window that may float, and Preview always passes. A mode not
        /// matched by the switch leaves isValid false.
        /// </summary>
        protected override bool CanStart(object context)
        {
            if (!base.CanStart(context))
            {
                return false;
            }

            this.dragContext = this.GetDragDropContext(context);

            if (this.dragContext == DragDropContext.Invalid)
            {
                return false;
            }

            this.currentDragMode = this.GetDragMode(context);
            bool isValid = false;

            switch (this.currentDragMode)
            {
                case DragDropMode.Immediate:
                    isValid = this.CanStartImmediateDrag(context);
                    break;
                case DragDropMode.Preview:
                    isValid = this.CanStartPreviewDrag(context);
                    break;
            }

            return isValid;
        }

        /// <summary>
        /// Fixes the allowed states, opens a transaction block, drops any existing mouse capture
        /// and records the start point. Immediate mode then floats the context, or reuses a
        /// floating window, so it can move live. Preview mode sizes and places the preview popup.
        /// The method finishes by hooking messages, capturing the mouse and running a first Drag at
        /// the start point.
        /// </summary>
        protected override void PerformStart()
        {
            this.UpdateAllowedDockStates();

            this.compositionEnabled = DWMAPI.IsCompositionEnabled;
            RadDock dock = this.DockManager;

            dock.BeginTransactionBlock(true);

            if (this.behavior == DragDropBehavior.Auto)
            {
                // In Auto behavior the service takes capture itself, so any capture held by the
                // clicked control is released first.
                NativeMethods.ReleaseCapture();
            }

            if (this.dragStart == null)
            {
                this.dragStart = Control.MousePosition;
            }

            switch (this.currentDragMode)
            {
                case DragDropMode.Immediate:
                    // A maximized floating window is restored and centered under the cursor first,
                    // so it can follow the mouse.
                    if (this.dragContext == DragDropContext.FloatingWindow)
                    {
                        this.draggedWindow = (this.Context as FloatingWindow);
                        if(this.draggedWindow.WindowState == FormWindowState.Maximized)
                        {
                            this.SetNormalWindowState(this.draggedWindow);
                        }
                        this.draggedPaneInitialLocation = this.draggedWindow.Location;
                    }
                    else
                    {
                        // Floating a docked window or a tool strip sets draggedWindow; if the
                        // field is still null, the block is closed and the session stopped without
                        // committing.
                        this.MakeFloating(this.Context);
                        if (this.draggedWindow == null)
                        {
                            dock.EndTransactionBlock();
                            this.Stop(false);
                            return;
                        }
                    }
                    break;

                case DragDropMode.Preview:
                    if (this.dragContext == DragDropContext.FloatingWindow)
                    {
                        FloatingWindow window = this.Context as FloatingWindow;
                        if(window.WindowState == FormWindowState.Maximized)
                        {
                            this.SetNormalWindowState(window);
                        }
                    }

                    // The preview takes the size the context would have if floated, and its start
                    // location is derived from the drag start so that GetDragLocation can offset
                    // it.
                    this.dragPreview.DesiredSize = this.GetFloatingSize(this.Context);
                    this.draggedPaneInitialLocation = this.GetFloatingLocation(
                        this.Context, this.dragPreview.DesiredSize);
                    break;
            }

            // Control that takes mouse capture: the floating window being moved, or the dock
            // manager in Preview mode.
            Control hook = null;
            if (this.draggedWindow != null)
            {
                this.draggedWindow.Show();
                this.draggedWindow.BringToFront();
                this.draggedWindow.SetDragged(true);
                hook = this.draggedWindow;
            }
            else
            {
                hook = this.DockManager;
            }

            // Manual behavior skips the hook and capture entirely; the caller then supplies
            // positions through PerformDrag.
            if (!this.messageFilterAdded && this.behavior == DragDropBehavior.Auto)
            {
                RadMessageFilter.Instance.AddListener(this);
                this.messageFilterAdded = true;

                if (hook != null)
                {
                    hook.Capture = true;
                }
            }

            // Places the guides and the dragged object right away instead of waiting for the first
            // mouse move.
            this.Drag(this.dragStart.Value);
            dock.EndTransactionBlock();
        }    
        
        /// <summary>
        /// Unregisters the message listener, restores the default cursor after a document drag,
        /// hides all popups and clears the session fields, so the next Start begins fresh.
        /// </summary>
        protected override void PerformStop()
        {
            if (this.messageFilterAdded)
            {
                RadMessageFilter.Instance.RemoveListener(this);
                this.messageFilterAdded = false;
            }

            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                Cursor.Current = Cursors.Default;
            }
            this.dragContext = DragDropContext.Invalid;

            if (this.dragPreview != null)
            {
                this.dragPreview.Hide();
            }

            this.prevMouse = new Point(int.MinValue, int.MinValue);

            this.HideGuides();
            this.hintPopup.Hide();
            
            this.dropAnchor = null;
            this.draggedWindow = null;
            this.dragStart = null;

            base.PerformStop();
        }

        /// <summary>
        /// If a handler cancelled the stop, capture is left as it is. Otherwise the dragged flag is
        /// cleared and, in Auto behavior, capture is released from the control that took it in
        /// PerformStart.
        /// </summary>
        protected override void OnStopping(StateServiceStoppingEventArgs e)
        {
            base.OnStopping(e);

            if (e.Cancel)
            {
                return;
            }

            Control w = null;
            if (this.draggedWindow != null)
            {
                this.draggedWindow.SetDragged(false);
                w = this.draggedWindow;
            }
            else
            {
                w = this.DockManager;
            }
            Debug.Assert(w != null);

            if (w != null && this.behavior == DragDropBehavior.Auto)
            {
                w.Capture = false;
                NativeMethods.ReleaseCapture();
            }
        }

        /// <summary>
        /// With no guide under the mouse the only outcome is floating. In Preview mode with
        /// floating allowed, a floating window moves to the drag location, or the context is
        /// floated at the preview's bounds. In Immediate mode the window already sits where it was
        /// dragged. When a guide is hit, a DragDropTransaction is registered instead.
        /// </summary>
        protected override void Commit()
        {
            base.Commit();

            if (this.guideHitTest == DockingGuideHitTest.Empty)
            {
                if (this.currentDragMode == DragDropMode.Preview && (this.currentAllowedStates & AllowedDockState.Floating) != 0)
                {
                    if (this.Context is FloatingWindow)
                    {
                        FloatingWindow ctx = this.Context as FloatingWindow;
                        ctx.Location = this.GetDragLocation();
                    }
                    else
                    {
                        this.MakeFloating(this.Context, this.dragPreview.Bounds);
                    }
                }
                return;
            }

            SplitPanel target = null;
            // Edge guides leave target null, which GetDockState and CreateTransaction treat as
            // docking against the dock manager itself; the center guide targets the drop anchor.
            if (this.guideHitTest.GuidePosition == DockingGuidesPosition.Center)
            {
                target = this.dropAnchor;

                DockState deducedState = this.GetDockState(target, this.guideHitTest.DockPosition.Value, this.dragContext,
                    this.guideHitTest.DockAsDocument ?? false);
                // A Docked drop onto a document area targets the outermost DocumentContainer, so
                // the window lands beside the whole document area rather than beside one strip.
                if (deducedState == DockState.Docked &&
                    (target is DocumentContainer || target is DocumentTabStrip))
                {
                    //find last split before document container
                    target = this.FindLastDocumentContainer(target);
                }
            }

            this.DockManager.RegisterTransaction(this.CreateTransaction(target), true);
        }

        /// <summary>
        /// Walks up the parents, stopping before the RadDock, and keeps overwriting container, so
        /// the result is the DocumentContainer nearest the RadDock, or null when there is none.
        /// </summary>
        private DocumentContainer FindLastDocumentContainer(SplitPanel target)
        {
            Control parent = target;
            DocumentContainer container = null;
            while (parent != null && !(parent is RadDock))
            {
                if (parent is DocumentContainer)
                {
                    container = parent as DocumentContainer;
                }
                parent = parent.Parent;
            }
            return container;
        }

        #endregion

        /// <summary>
        /// Returns the bounds of the guide stored at the index equal to the position value, or
        /// empty when the index is out of range or the guide is hidden.
        /// </summary>
        public Rectangle GetDockingGuideBounds(DockingGuidesPosition position)
        {
            if ((int)position < 0 || (int)position > this.dockingGuides.Length - 1)
            {
                return Rectangle.Empty;
            }

            DockingGuidePopup popup = this.dockingGuides[(int)position];
            if (popup.Visible)
            {
                return popup.Bounds;
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Same lookup as GetDockingGuideBounds, but returns the positions the guide currently
        /// offers; a hidden guide gives None.
        /// </summary>
        public AllowedDockPosition GetDockingGuideAllowedPosition(DockingGuidesPosition guidePosition)
        {
            int index = (int)guidePosition;
            if (index < 0 || index > this.dockingGuides.Length - 1)
            {
                return AllowedDockPosition.None;
            }

            DockingGuidePopup popup = this.dockingGuides[index];
            if (popup.Visible)
            {
                return popup.AllowedDockPosition;
            }

            return AllowedDockPosition.None;
        }

        /// <summary>
        /// Entry point for Manual behavior; ignored unless the service is Working.
        /// </summary>
        public void PerformDrag(Point screenMousePos)
        {
            if (this.State != ServiceState.Working)
            {
                return;
            }

            this.Drag(screenMousePos);
        }

        /// <summary>
        /// Stores the start point before the base Start runs, so PerformStart uses it instead of
        /// the current mouse position.
        /// </summary>
        public void Start(object context, Point start)
        {
            this.dragStart = start;
            this.Start(context);
        }

        protected internal virtual void OnDockingGuidesTemplateChanged()
        {
            this.RecreateGuides();
        }

        #region Dragging guts

        /// <summary>
        /// One drag step. It skips repeated positions in Auto behavior, finds the drop target,
        /// updates guides, hit test and hint, and sets the document cursor. It then raises
        /// Dragging, where a cancel stops without committing. The dragged window or preview moves
        /// only while no guide is under the mouse, so it stays still while the mouse hovers a
        /// guide.
        /// </summary>
        protected virtual void Drag(Point mousePos)
        {
            if (this.behavior == DragDropBehavior.Auto)
            {
                NativeMethods.GetCapture();
            }

            this.currMouse = mousePos;
            if (this.behavior == DragDropBehavior.Auto && this.currMouse == this.prevMouse)
            {
                return;
            }
            this.prevMouse = this.currMouse;

            if (this.draggedWindow != null)
            {
                this.draggedWindow.BringToFront();
            }

            // Must run before PositonDockingGuides, which centers the center guide over this
            // anchor.
            this.dropAnchor = this.GetDropTarget();

            if (this.ShowDockingGuides)
            {
                this.PositonDockingGuides();
                this.HitTestGuides();
                this.UpdateDockingHint();
            }

            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                this.UpdateDocumentCursor();
            }

            CancelEventArgs args = new CancelEventArgs();
            this.OnDragging(args);
            if (args.Cancel)
            {
                this.Stop(false);
                return;
            }

            if (this.guideHitTest == DockingGuideHitTest.Empty)
            {
                this.guideHitTest = DockingGuideHitTest.Empty;
                this.MoveDraggedObject();
            }
        }

        protected virtual void OnDragging(CancelEventArgs args)
        {
            CancelEventHandler handler = Events[DraggingEventKey] as CancelEventHandler;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Floating windows are checked first, because they lie above the dock manager.
        /// </summary>
        protected virtual SplitPanel GetDropTarget()
        {
            SplitPanel result = this.HitTestFloatingWindows();
            if (result == null)
            {
                result = this.HitTestDockManager();
            }

            DragDropTargetEventHandler handler = Events[DragDropTargetEventKey] as DragDropTargetEventHandler;
            if (handler != null)
            {
                DragDropTargetEventArgs args = new DragDropTargetEventArgs(result);
                handler(this, args);
                result = args.DropTarget;
            }

            return result;
        }

        /// <summary>
        /// Places each guide in screen coordinates. Edge guides sit on the sides of the dock
        /// manager's content rectangle and are placed only while the mouse is inside it. The center
        /// guide is centered on the drop anchor when the anchor offers any position. A guide left
        /// at Point.Empty is hidden.
        /// </summary>
        protected virtual void PositonDockingGuides()
        {
            Rectangle dockContentRect = this.DockManager.ContentRectangle;
            Rectangle screenRect      = this.DockManager.RectangleToScreen(dockContentRect);

            Point dockMouse = this.DockManager.PointToClient(this.currMouse);

            bool mouseInDockArea = dockContentRect.Contains(dockMouse);

            if (!mouseInDockArea)
            {
                //the mouse may be above a floating window
                foreach(FloatingWindow floating in this.DockManager.FloatingWindows)
                {
                    Rectangle floatingCLRect = floating.RectangleToScreen(floating.ClientRectangle);
                    if(floatingCLRect.Contains(this.currMouse))
                    {
                        screenRect = floatingCLRect;
                        break;
                    }
                }
            }
            Point location = Point.Empty;
            // Example for a content rectangle at (100,50) sized 800x600 and a 40x40 guide: Left is
            // placed at (100,330), Top at (480,50), Right at (860,330) and Bottom at (480,610).
            foreach (DockingGuidePopup popup in this.dockingGuides)
            {
                Size displaySize = popup.DisplaySize;
                location = Point.Empty;

                if (popup.Position == DockingGuidesPosition.Center)
                {
                    if (this.dropAnchor != null)
                    {
                        popup.AllowedDockPosition = this.GetCenterGuideAllowedPosition(popup);
                        if (popup.AllowedDockPosition != AllowedDockPosition.None)
                        {
                            Rectangle dropScreenRect = this.dropAnchor.Parent.RectangleToScreen(this.dropAnchor.Bounds);

                            location = new Point(
                                dropScreenRect.X + (dropScreenRect.Width - displaySize.Width) / 2,
                                dropScreenRect.Y + (dropScreenRect.Height - displaySize.Height) / 2
                            );
                        }
                    }
                }
                else if (mouseInDockArea)
                {
                    // Document drags not treated as tool windows can only be tabbed, so no edge
                    // guides are offered.
                    if (this.dragContext == DragDropContext.DocumentWindow && !this.DockManager.TreatTabbedDocumentsAsToolWindows)
                    {
                        popup.Hide();
                        continue;
                    }

                    if ((this.dockManagerEdges & popup.AllowedDockPosition) != 0)
                    {
                        switch (popup.Position)
                        {
                            case DockingGuidesPosition.Left:
                                location = new Point(
                                    screenRect.X,
                                    screenRect.Y + (screenRect.Height - displaySize.Height) / 2);
                                break;

                            case DockingGuidesPosition.Top:
                                location = new Point(
                                    screenRect.X + (screenRect.Width - displaySize.Width) / 2,
                                    screenRect.Y);
                                break;

                            case DockingGuidesPosition.Right:
                                location = new Point(
                                    screenRect.Right - displaySize.Width,
                                    screenRect.Y + (screenRect.Height - displaySize.Height) / 2);
                                break;

                            case DockingGuidesPosition.Bottom:
                                location = new Point(
                                    screenRect.X + (screenRect.Width - displaySize.Width) / 2,
                                    screenRect.Bottom - displaySize.Height);
                                break;
                        }
                    }
                }

                // Point.Empty marks a guide with no place, and such a guide is hidden.
                if (location != Point.Empty)
                {
                    popup.Display(location);
                    popup.BringToFront();
                }
                else
                {
                    popup.Hide();
                }
            }
        }

        /// <summary>
        /// Adds the mouse offset from dragStart to the initial location, clamps the result to the
        /// working area and snaps it when floating-window snapping is on. Example: start (200,100),
        /// mouse (260,130) and initial location (150,90) give (210,120) before clamping.
        /// </summary>
        protected virtual Point GetDragLocation()
        {
            int offsetX = this.currMouse.X - this.dragStart.Value.X;
            int offsetY = this.currMouse.Y - this.dragStart.Value.Y;

            Point newLocation = this.draggedPaneInitialLocation;
            newLocation.Offset(offsetX, offsetY);

            // The preview's size is used whenever the preview popup exists; the dragged window's
            // size is used only when it does not.
            Size dragSize = this.dragPreview != null ? this.dragPreview.Size : this.draggedWindow.Size;
            Point correctedLocation = EnsureScreenBounds(dragSize, newLocation);

            if (this.draggedWindow != null && this.DockManager.EnableFloatingWindowSnapping)
            {
                Rectangle snapped = this.draggedWindow.GetSnappedBounds(
                    new Rectangle(correctedLocation, this.draggedWindow.Size),
                    ResizeDirection.Top | ResizeDirection.Left | ResizeDirection.Bottom | ResizeDirection.Right,
                    false);

                return snapped.Location;
            }

            return correctedLocation;
        }

        /// <summary>
        /// Keeps part of the dragged object on the screen that contains newLocation. The left edge
        /// stays at least border plus 4 px inside the right and bottom edges, at least that much
        /// width stays visible past the left edge, and the top stays 4 px below the top. Example:
        /// working area 0 to 1920, border 4, width 300, so X is clamped to the range -292 to 1912.
        /// </summary>
        private Point EnsureScreenBounds(Size dragSize, Point newLocation)
        {
            int offset = 4;
			Size borderSize = SystemInformation.FrameBorderSize;
			int borderMargin = borderSize.Width;
            Rectangle workingArea = System.Windows.Forms.Screen.FromPoint(newLocation).WorkingArea; 

            newLocation.X = Math.Min(workingArea.Right - (borderMargin + offset), newLocation.X);
            newLocation.Y = Math.Min(workingArea.Bottom - (borderMargin + offset), newLocation.Y);
            newLocation.X = Math.Max(newLocation.X, workingArea.X - dragSize.Width + (borderMargin + offset));
            newLocation.Y = Math.Max(newLocation.Y, workingArea.Y + offset);

            return newLocation;
        }

        /// <summary>
        /// Chooses the positions the center guide offers over dropAnchor. Tool windows and strips
        /// get AllDocuments over document areas when tabbed documents count as tool windows, and
        /// lose document positions otherwise. Floating windows get AllDocuments over a document
        /// strip when they hold only tool windows and that setting is on, and lose document
        /// positions when they hold any tool window and it is off. Handlers have the last word.
        /// </summary>
        private AllowedDockPosition GetCenterGuideAllowedPosition(DockingGuidePopup popup)
        {
            AllowedDockPosition result = AllowedDockPosition.All;

            if (this.dragContext == DragDropContext.ToolWindow || this.dragContext == DragDropContext.ToolTabStrip)
            {
                if (this.DockManager.TreatTabbedDocumentsAsToolWindows)
                {
                    if (this.dropAnchor is DocumentTabStrip || this.dropAnchor is DocumentContainer)
                    {
                        result = AllowedDockPosition.AllDocuments;
                    }
                }

                if (!this.DockManager.TreatTabbedDocumentsAsToolWindows)
                {
                    result &= ~AllowedDockPosition.Documents;
                }
            }
            else if (this.dragContext == DragDropContext.FloatingWindow)
            {
                FloatingWindow floating = this.Context as FloatingWindow;
                bool onlyToolWindows = true;
                bool anyToolWindow = false;
                // An empty container leaves onlyToolWindows true and anyToolWindow false.
                foreach (DockWindow window in floating.DockContainer.GetChildControls<DockWindow>(true))
                {
                    if (window.DockType != DockType.ToolWindow)
                    {
                        onlyToolWindows = false;
                    }
                    else
                    {
                        anyToolWindow = true;
                    }
                }

                if (onlyToolWindows && this.dropAnchor is DocumentTabStrip && this.DockManager.TreatTabbedDocumentsAsToolWindows)
                {
                    result = AllowedDockPosition.AllDocuments;
                }

                if (anyToolWindow && !this.DockManager.TreatTabbedDocumentsAsToolWindows)
                {
                    result &= ~AllowedDockPosition.Documents;
                }
            }

            // The main document container offers no document positions when the TabbedDocument
            // state is not allowed in this session.
            if (this.dropAnchor == this.DockManager.MainDocumentContainer &&
                (this.currentAllowedStates & AllowedDockState.TabbedDocument) == 0)
            {
                result &= ~AllowedDockPosition.Documents;
            }

            DragDropDockPositionEventHandler handler = Events[AllowedDockPositionEventKey] as DragDropDockPositionEventHandler;
            if (handler != null)
            {
                DragDropDockPositionEventArgs args = new DragDropDockPositionEventArgs(
                    this.dropAnchor, result, popup.Position);

                handler(this, args);

                result = args.AllowedDockPosition;
            }

            return result;
        }

        /// <summary>
        /// Finds the tab strip under the mouse among all descendants of parent. It skips collapsed
        /// strips, strips of other dock managers, the dragged strip and strips whose dock state is
        /// not allowed. Floating windows accept any strip and document windows only document
        /// strips. Tool items take a tool strip directly; over a document strip they get the main
        /// document container when it is hit, and otherwise the search continues.
        /// </summary>
        private SplitPanel GetDropTargetFromParent(Control parent)
        {
            Point hitTestPoint = this.currMouse;
            object ctx = this.Context;
            foreach (DockTabStrip tabStrip in parent.GetChildControls<DockTabStrip>(true))
            {
                if (tabStrip.Collapsed || (tabStrip.DockManager != this.DockManager))
                {
                    continue;
                }

                Point hittest = tabStrip.PointToClient(hitTestPoint);
                Rectangle clRect = tabStrip.ClientRectangle;
                if (clRect.Contains(hittest) && tabStrip != ctx)
                {
                    DockState state = this.DockManager.GetDockState(tabStrip);
                    if ((this.currentAllowedStates & DockHelper.GetAllowedDockState(state)) == 0)
                    {
                        continue;
                    }

                    switch (this.dragContext)
                    {
                        case DragDropContext.FloatingWindow:
                            return tabStrip;

                        case DragDropContext.DocumentWindow:
                            if (tabStrip is DocumentTabStrip)
                            {
                                return tabStrip;
                            }
                            break;

                        default:
                            if (tabStrip is DocumentTabStrip)
                            {
                                if (this.HitTestMainDocumentContainer())
                                {
                                    return this.DockManager.MainDocumentContainer;
                                }
                                break;
                            }
                            return tabStrip;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// True only when the main document container is visible, the dragged context belongs to
        /// this dock manager and the mouse is inside the container's client area.
        /// </summary>
        private bool HitTestMainDocumentContainer()
        {
            if (!this.DockManager.MainDocumentContainerVisible)
            {
                return false;
            }

            switch (this.dragContext)
            {
                case DragDropContext.FloatingWindow:
                    if ((this.Context as FloatingWindow).DockManager != this.DockManager)
                    {
                        return false;
                    }
                    break;
                case DragDropContext.ToolTabStrip:
                    if ((this.Context as ToolTabStrip).DockManager != this.DockManager)
                    {
                        return false;
                    }
                    break;
                case DragDropContext.ToolWindow:
                case DragDropContext.DocumentWindow:
                    if ((this.Context as DockWindow).DockManager != this.DockManager)
                    {
                        return false;
                    }
                    break;
            }

            Point opCtrlPoint = this.DockManager.MainDocumentContainer.PointToClient(this.currMouse);
            Rectangle opCtrlArea = this.DockManager.MainDocumentContainer.ClientRectangle;

            return opCtrlArea.Contains(opCtrlPoint);
        }

        private void UpdateDocumentCursor()
        {
            if (this.dropAnchor == null)
            {
                Cursor.Current = DocumentDragInvalid;
            }
            else
            {
                Cursor.Current = DocumentDragValid;
            }
        }

        /// <summary>
        /// Moves whichever object follows the mouse; without desktop composition the dock manager
        /// is repainted explicitly after each move.
        /// </summary>
        private void MoveDraggedObject()
        {
            if (this.draggedWindow != null)
            {
                this.draggedWindow.Location = this.GetDragLocation();
            }
            else if (this.dragPreview != null)
            {
                this.dragPreview.Location = this.GetDragLocation();
            }

            if (!this.compositionEnabled)
            {
                this.DockManager.Refresh();
            }
        }        

        #endregion

        /// <summary>
        /// Only when floating is allowed. Searches the forms owned by the dock manager's form from
        /// last to first, skips the context and the dragged window, and returns the first hit.
        /// </summary>
        private SplitPanel HitTestFloatingWindows()
        {
            if ((this.currentAllowedStates & AllowedDockState.Floating) == 0)
            {
                return null;
            }

            Form mainForm = this.DockManager.FindForm();

            if (mainForm == null)
            {
                return null;
            }

            Form[] ownedForms = mainForm.OwnedForms;
            int count = ownedForms.Length;

            SplitPanel target = null;
            for (int i = count - 1; i >= 0; i--)
            {
                FloatingWindow owned = ownedForms[i] as FloatingWindow;
                if (owned != null && owned != this.Context && owned != this.draggedWindow)
                {
                    target = this.GetDropTargetFromParent(owned);
                    if (target != null)
                    {
                        break;
                    }
                }
            }
            return target;
        }

        private SplitPanel HitTestDockManager()
        {
            // Tab strips inside the dock manager take priority over the main document container.
            SplitPanel result = this.GetDropTargetFromParent(this.DockManager);
            if (result != null)
            {
                return result;
            }

            if (this.HitTestMainDocumentContainer())
            {
                return this.DockManager.MainDocumentContainer;
            }

            return null;
        }

        #region Initialization utilities

        /// <summary>
        /// A floating window or tool tab strip maps to its own kind. A dock window maps by its
        /// strip: a document strip gives DocumentWindow and any other strip gives ToolWindow. A
        /// dock window without a strip, and any other object, gives Invalid.
        /// </summary>
        private DragDropContext GetDragDropContext(object context)
        {
            if (context is FloatingWindow)
            {
                return DragDropContext.FloatingWindow;
            }

            if ((context as ToolTabStrip) != null)
            {
                return DragDropContext.ToolTabStrip;
            }

            DockWindow window = context as DockWindow;
            if (window == null)
            {
                return DragDropContext.Invalid;
            }

            DockTabStrip tabStrip = window.DockTabStrip;
            if (tabStrip == null)
            {
                return DragDropContext.Invalid;
            }

            if (tabStrip is DocumentTabStrip)
            {
                return DragDropContext.DocumentWindow;
            }

            return DragDropContext.ToolWindow;
        }

        /// <summary>
        /// Reads dragContext, so it must be called after that field is set. Tool items and floating
        /// windows move live. Documents move live only when the dock manager is not SingleScreen,
        /// and use a preview otherwise. An invalid context throws.
        /// </summary>
        private DragDropMode GetDefaultDragMode(object context)
        {
            switch (this.dragContext)
            {
                case DragDropContext.FloatingWindow:
                case DragDropContext.ToolTabStrip:
                case DragDropContext.ToolWindow:
                    return DragDropMode.Immediate;

                case DragDropContext.DocumentWindow:
                    if (this.DockManager != null && !this.DockManager.SingleScreen)
                    {
                        return DragDropMode.Immediate;
                    }
                    else
                    {
                        return DragDropMode.Preview;
                    }

                default:
                    throw new InvalidOperationException("Invalid drag-drop context\r\n" + context);
            }
        }

        /// <summary>
        /// Design mode always uses a preview. A document window falls back to Preview when tabbed
        /// documents are not treated as tool windows, because UpdateAllowedDockStates then allows
        /// it only the TabbedDocument state.
        /// </summary>
        private DragDropMode GetDragMode(object context)
        {
            if (this.DockManagerDesignMode)
            {
                return DragDropMode.Preview;
            }

            DragDropMode result = this.dragMode;
            if (result == DragDropMode.Auto)
            {
                result = this.GetDefaultDragMode(context);
            }

            if (result == DragDropMode.Immediate && this.dragContext == DragDropContext.DocumentWindow &&
                !this.DockManager.TreatTabbedDocumentsAsToolWindows)
            {
                result = DragDropMode.Preview;
            }

            return result;
        }

        /// <summary>
        /// Documents get TabbedDocument, plus Floating when treated as tool windows. In design mode
        /// documents are limited to TabbedDocument and everything else to Docked; otherwise the
        /// configured allowedStates apply.
        /// </summary>
        private void UpdateAllowedDockStates()
        {
            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                if (this.DockManagerDesignMode)
                {
                    this.currentAllowedStates = AllowedDockState.TabbedDocument;
                }
                else
                {
                    if (this.DockManager.TreatTabbedDocumentsAsToolWindows)
                    {
                        this.currentAllowedStates = AllowedDockState.TabbedDocument | AllowedDockState.Floating;
                    }
                    else
                    {
                        this.currentAllowedStates = AllowedDockState.TabbedDocument;
                    }
                }
            }
            else
            {
                if (this.DockManagerDesignMode)
                {
                    this.currentAllowedStates = AllowedDockState.Docked;
                }
                else
                {
                    this.currentAllowedStates = this.allowedStates;
                }
            }
        }

        /// <summary>
        /// Floating windows always qualify. For a tool strip or a dock window, windows in its strip
        /// that cannot change to Floating are dropped, and at least one must remain.
        /// </summary>
        private bool CanStartImmediateDrag(object context)
        {
            if (this.dragContext == DragDropContext.DocumentWindow && !this.DockManager.TreatTabbedDocumentsAsToolWindows)
            {
                return false;
            }

            if(this.dragContext == DragDropContext.FloatingWindow)
            {
                return true;
            }

            List<DockWindow> controls = null;
            DockTabStrip strip = null;

            switch (this.dragContext)
            {
                case DragDropContext.ToolTabStrip:
                    strip = context as DockTabStrip;
                    break;

                case DragDropContext.ToolWindow:
                case DragDropContext.DocumentWindow:
                    DockWindow dockContext = context as DockWindow;
                    strip = dockContext.DockTabStrip;
                    break;
            }

            controls = strip.GetChildControls<DockWindow>();
            for (int i = 0; i < controls.Count; i++)
            {
                DockWindow currContext = controls[i];
                
                if (!this.DockManager.CanChangeWindowState(currContext, DockState.Floating, false))
                {
                    // i-- offsets the shift caused by RemoveAt, so the element moved into index i
                    // is still checked.
                    controls.RemoveAt(i--);
                }
            }

            return controls.Count > 0;
        }

        private bool CanStartPreviewDrag(object context)
        {
            return true;
        }

        #endregion
        #region Floating

        /// <summary>
        /// Derives the floating bounds from the context's floating size and the drag start.
        /// </summary>
        private void MakeFloating(object context)
        {
            Size floatSize = this.GetFloatingSize(context);
            Point location = this.GetFloatingLocation(context, floatSize);
            Rectangle bounds = new Rectangle(location, floatSize);

            this.MakeFloating(context, bounds);
        }

        /// <summary>
        /// Floats the single dock window, or the tool tab strip with all its windows, and flushes
        /// transactions so the floating window exists. It then makes that window the session
        /// context: dragContext becomes FloatingWindow, draggedWindow points at it, and the initial
        /// location is the location of bounds.
        /// </summary>
        private void MakeFloating(object context, Rectangle bounds)
        {
            IEnumerable<DockWindow> windows;
            DockWindow window;
            if (context is DockWindow)
            {
                window = context as DockWindow;
                windows = new DockWindow[] { window };
                this.DockManager.FloatWindows(windows, bounds, window is DocumentWindow ? DockType.DocumentWindow : DockType.ToolWindow);
            }
            else
            {
                ToolTabStrip tabStrip = context as ToolTabStrip;
                windows = tabStrip.GetChildControls<DockWindow>();
                window = tabStrip.ActiveWindow;
                this.DockManager.FloatToolTabStrip(tabStrip, bounds);
            }

            this.DockManager.FlushTransactions();

            // When the dock manager is not SingleScreen, a floated document window gets a taskbar
            // button; DPI scaling is suspended around the change.
            if (!this.DockManager.SingleScreen && window is DocumentWindow && window.FloatingParent != null)
            {
                window.FloatingParent.SuspendDpiScaling();
                window.FloatingParent.ShowInTaskbar = true;
                window.FloatingParent.ResumeDpiScaling();
            }

            this.SetContext(window.FloatingParent);

            this.dragContext = this.GetDragDropContext(this.Context);
            this.draggedWindow = window.FloatingParent;
            this.draggedPaneInitialLocation = bounds.Location;
        }

        /// <summary>
        /// Restores a maximized window and centers it horizontally under the cursor on its screen,
        /// with y set to 0, pushing it left if it would overflow. Example: screen at X 0 with width
        /// 1920, window 800 wide, cursor at X 1800: 1800+400 exceeds 1920, so x becomes 1120.
        /// </summary>
        private void SetNormalWindowState(FloatingWindow window)
        {
            if(window.WindowState != FormWindowState.Maximized)
            {
                return;
            }

            window.WindowState = FormWindowState.Normal;
            Point cursorLocation = Cursor.Position;
            Rectangle screen = System.Windows.Forms.Screen.FromControl(window).Bounds;
            int x = Math.Max(screen.X, cursorLocation.X - window.Size.Width / 2);
            if(cursorLocation.X - screen.X + window.Size.Width / 2 > screen.Width)
            {
                x = screen.Width + screen.X - window.Width;
            }
            window.Location = new Point(x, 0);
        }

        /// <summary>
        /// Dock windows are centered horizontally on the start point with the caption half above
        /// it. A tool strip keeps the grab point at the same relative spot by scaling the caption
        /// offset by floating width over caption width. Floating windows keep their location.
        /// Example: caption at X 500, start at X 600, widths 300 and 200 give an offset of -100
        /// scaled by 1.5, so X becomes 450.
        /// </summary>
        private Point GetFloatingLocation(object context, Size floatSize)
        {
            Point location = this.dragStart.Value;

            if (context is DockWindow)
            {
                location = new Point(location.X - floatSize.Width / 2, location.Y - SystemInformation.CaptionHeight / 2);
            }
            else if ((context as DockTabStrip) != null)
            {
                ToolTabStrip tabStrip = context as ToolTabStrip;
                if (tabStrip != null)
                {
                    Rectangle tabStripBounds = tabStrip.RectangleToScreen(tabStrip.CaptionElement.ControlBoundingRectangle);
                    int relativeX = tabStripBounds.X - location.X;
                    int relativeY = tabStripBounds.Y - location.Y;

                    float scale = (float)floatSize.Width / (float)tabStripBounds.Width;
                    location = new Point(location.X + (int)(relativeX * scale), location.Y + relativeY);
				}
            }
            else
            {
                FloatingWindow floating = context as FloatingWindow;
                if (floating != null)
                {
                    location = floating.Location;
                }
            }

            // The result is clamped so it is at most one floating width right of, and one caption
            // height below, the drag start.
            location.X = Math.Min(this.dragStart.Value.X + floatSize.Width, location.X);
            location.Y = Math.Min(this.dragStart.Value.Y + SystemInformation.CaptionHeight, location.Y);
            return location;
        }

        /// <summary>
        /// A floating window keeps its own size. Otherwise the size is the active window's
        /// DefaultFloatingSize, replaced by the size of the floating window RedockService remembers
        /// for that window's Floating state when available. With no window,
        /// FloatingWindow.DefaultFloatingSize is used.
        /// </summary>
        private Size GetFloatingSize(object context)
        {
            if (context is FloatingWindow)
            {
                return (context as FloatingWindow).Size;
            }

            Size result = FloatingWindow.DefaultFloatingSize;
            DockWindow window = context as DockWindow;
            if (window == null)
            {
                window = ((DockTabStrip)context).ActiveWindow;
            }

            if (window == null)
            {
                return result;
            }

            result = window.DefaultFloatingSize;
            RedockService service = this.DockManager.GetService<RedockService>(ServiceConstraints.NotWorking);
            if (service == null || !service.CanOperate())
            {
                return result;
            }

            RedockFloatingState state = service.GetState(window, DockState.Floating, false) as RedockFloatingState;
            if (state != null && state.FloatingWindow != null)
            {
                result = state.FloatingWindow.Size;
            }

            return result;
        }

        #endregion

        #region Docking utilities        

        /// <summary>
        /// Predicts the state a drop onto target yields. A null target gives Docked. A target in
        /// this manager's floating window or auto-hide popup gives that state, and a document
        /// window gives TabbedDocument. On document areas, Fill or a document drag gives
        /// TabbedDocument. Otherwise preferDocument gives TabbedDocument; without it, a floating
        /// window gives Docked if it holds any tool window, and any other context gives Docked.
        /// </summary>
        private DockState GetDockState(Control target, DockPosition position, DragDropContext context, bool preferDocument)
        {
            if (target == null)
            {
                return DockState.Docked;
            }

            Form parent = target.FindForm();

            if (parent is FloatingWindow && (parent as FloatingWindow).DockManager == this.DockManager)
            {
                return DockState.Floating;
            }

            if (parent is AutoHidePopup && (parent as AutoHidePopup).DockManager == this.DockManager)
            {
                return DockState.AutoHide;
            }

            if (target is DocumentWindow && (target as DocumentWindow).DockManager == this.DockManager)
            {
                return DockState.TabbedDocument;
            }

            if ((target is DocumentContainer && (target as DocumentContainer).DockManager == this.DockManager) || 
                (target is DocumentTabStrip && (target as DocumentTabStrip).DockManager == this.DockManager))
            {
                if (context != DragDropContext.DocumentWindow && position != DockPosition.Fill)
                {
                    if (context == DragDropContext.FloatingWindow)
                    {
                        if (preferDocument)
                        {
                            return DockState.TabbedDocument;
                        }

                        FloatingWindow floating = this.Context as FloatingWindow;
                        DockState state = DockState.TabbedDocument;
                        foreach (DockWindow window in floating.DockContainer.GetChildControls<DockWindow>(true))
                        {
                            if (window.DockType == DockType.ToolWindow)
                            {
                                state = DockState.Docked;
                            }
                        }
                        return state;
                    }
                    else
                    {
                        if (preferDocument)
                        {
                            return DockState.TabbedDocument;
                        }
                        else
                        {
                            return DockState.Docked;
                        }
                    }
                }

                return DockState.TabbedDocument;
            }
            else
            {
                return DockState.Docked;
            }
        }

        /// <summary>
        /// A document strip receiving a Docked drop is replaced by its split container. A floating
        /// window passes its container, plus its window when it holds exactly one; a tool strip
        /// passes itself, and any other context passes the dock window.
        /// </summary>
        private DragDropTransaction CreateTransaction(SplitPanel target)
        {
            DockPosition position = this.guideHitTest.DockPosition.Value;
            DockState state = this.GetDockState(target, position, this.dragContext, this.guideHitTest.DockAsDocument ?? false);

            if (target is DocumentTabStrip && state == DockState.Docked)
            {
                target = ((DocumentTabStrip)target).SplitContainer;
            }

            switch (this.dragContext)
            {
                case DragDropContext.FloatingWindow:
                    FloatingWindow floating = this.Context as FloatingWindow;
                    List<DockWindow> windows = DockHelper.GetDockWindows(floating.DockContainer, true, floating.DockManager);
                    return new DragDropTransaction(state, windows.Count == 1 ? windows[0] : null, floating.DockContainer, target, position);

                case DragDropContext.ToolTabStrip:
                    return new DragDropTransaction(state, null, this.Context as DockTabStrip, target, position);

                default:
                    return new DragDropTransaction(state, this.Context as DockWindow, null, target, position);
            }            
        }

        #endregion        

        /// <summary>
        /// Does nothing once disposing. Rebuilds the guides, hint and preview from the current dock
        /// manager, then raises GuidesRecreated.
        /// </summary>
        private void RecreateGuides()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            this.RecreateDockingGuides();
            this.RecreateHintPopup();
            this.RecreatePreviewPopup();

            var handler = Events[DragDropService.GuidesRecreatedEventKey] as EventHandler;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised at the end of RecreateGuides for internal listeners that depend on the popups.
        /// </summary>
        internal event EventHandler GuidesRecreated
        {
            add { this.Events.AddHandler(DragDropService.GuidesRecreatedEventKey, value); }
            remove { this.Events.RemoveHandler(DragDropService.GuidesRecreatedEventKey, value); }
        }

        /// <summary>
        /// The hint popup is rebuilt from the dock manager's DockingGuidesTemplate and stays null
        /// when there is no dock manager.
        /// </summary>
        private void RecreateHintPopup()
        {
            if (this.hintPopup != null)
            {
                this.hintPopup.Dispose();
                this.hintPopup = null;
            }

            if (this.DockManager != null)
            {
                this.hintPopup = new DockingHintPopup();

                this.hintPopup.Initialize(this.DockManager.DockingGuidesTemplate);
            }
        }

        private void RecreatePreviewPopup()
        {
            if (this.dragPreview != null)
            {
                this.dragPreview.Dispose();
                this.dragPreview = null;
            }

            if (this.DockManager != null)
            {
                this.dragPreview = new DockingHintPopup();

                this.dragPreview.Initialize(this.DockManager.DockingGuidesTemplate);
            }
        }

        /// <summary>
        /// Guides are created in the order Enum.GetValues returns, which is ascending value order;
        /// GetDockingGuideBounds and GetDockingGuideAllowedPosition index this array by the
        /// position's numeric value.
        /// </summary>
        private void RecreateDockingGuides()
        {
            if (this.dockingGuides != null)
            {
                foreach (DockingGuidePopup popup in this.dockingGuides)
                {
                    popup.Dispose();
                }
                this.dockingGuides = null;
            }

            if (this.DockManager == null)
            {
                return;
            }

            this.dockingGuides = new DockingGuidePopup[5];

            int index = 0;
            foreach (DockingGuidesPosition position in Enum.GetValues(typeof(DockingGuidesPosition)))
            {
                this.dockingGuides[index++] = new DockingGuidePopup(this, position);
            }
        }

        /// <summary>
        /// Shows the area a drop would fill. A center hit that docks as a document, or where no
        /// document positions are offered, uses half of the anchor's bounds. Other center hits use
        /// the enclosing document container, or the anchor for Fill. Edge hits use the dock
        /// manager's content, and both of these cases size the hint from GetActualTargetBounds.
        /// Example: anchor 600x400, divider 2, Left gives a 300x400 hint.
        /// </summary>
        private void UpdateDockingHint()
        {
            this.UpdateDragPreview();

            if (this.guideHitTest.IsEmpty())
            {
                this.hintPopup.Hide();
                return;
            }

            int dividor = 1;
            bool actualSize = false;
            Rectangle hintBounds;
            if (this.guideHitTest.GuidePosition == DockingGuidesPosition.Center)
            {
                if (this.dropAnchor != null)
                {
                    if ((this.guideHitTest.DockAsDocument ?? false) ||
                        (this.GetDockingGuideAllowedPosition(DockingGuidesPosition.Center) & AllowedDockPosition.Documents) == 0)
                    {
                        dividor = 2;
                        hintBounds = this.dropAnchor.Parent.RectangleToScreen(this.dropAnchor.Bounds);
                    }
                    else
                    {
                        dividor = 3;
                        actualSize = true;
                        Control parentWindow = this.dropAnchor.Parent;
                        while (parentWindow != null && !(parentWindow is DocumentContainer))
                        {
                            parentWindow = parentWindow.Parent;
                        }

                        if (parentWindow == null)
                        {
                            parentWindow = this.DockManager;
                        }

                        if (this.guideHitTest.DockPosition == DockPosition.Fill)
                        {
                            hintBounds = this.dropAnchor.Parent.RectangleToScreen(this.dropAnchor.Bounds);
                        }
                        else
                        {
                            hintBounds = parentWindow.Parent.RectangleToScreen(parentWindow.Bounds);
                        }
                    }
                }
                else
                {
                    hintBounds = Rectangle.Empty;
                }
            }
            else
            {
                dividor = 3;
                actualSize = true;
                hintBounds = this.DockManager.RectangleToScreen(this.DockManager.ContentRectangle);
            }

            Rectangle screenRect = Rectangle.Empty;
            int width = hintBounds.Width / dividor;
            int height = hintBounds.Height / dividor;

            if (actualSize)
            {
                Size actualTargetBounds = this.GetActualTargetBounds();
                width = actualTargetBounds.Width;
                height = actualTargetBounds.Height;
            }

            switch (this.guideHitTest.DockPosition)
            {
                case DockPosition.Left:
                    screenRect = new Rectangle(hintBounds.X, hintBounds.Y, width, hintBounds.Height);
                    break;
                case DockPosition.Top:
                    screenRect = new Rectangle(hintBounds.X, hintBounds.Y, hintBounds.Width, height);
                    break;
                case DockPosition.Right:
                    screenRect = new Rectangle(hintBounds.Right - width, hintBounds.Y, width, hintBounds.Height);
                    break;
                case DockPosition.Bottom:
                    screenRect = new Rectangle(hintBounds.X, hintBounds.Bottom - height, hintBounds.Width, height);
                    break;
                case DockPosition.Fill:
                    screenRect = hintBounds;
                    break;
            }

            // Empty here means no anchor or no matching dock position, so the hint is hidden.
            if (screenRect == Rectangle.Empty)
            {
                this.hintPopup.Hide();
                return;
            }

            this.hintPopup.SuspendUpdates();
            this.hintPopup.Location = screenRect.Location;
            this.hintPopup.DesiredSize = screenRect.Size;
            this.hintPopup.ResumeUpdates(true);

            // Visible guides are raised again so the hint does not cover them.
            foreach (DockingGuidePopup popup in this.dockingGuides)
            {
                if (popup.Visible)
                {
                    popup.BringToFront(false);
                }
            }
        }

        /// <summary>
        /// Estimates the size of the dragged content. For a floating window, children are summed
        /// along the layout: Vertical sums widths and takes the largest height, otherwise the
        /// reverse. A dock window's tab strip size, or a split panel's own size, overrides that.
        /// Example: Vertical children 200x300 and 150x400 give 350x400.
        /// </summary>
        private Size GetActualTargetBounds()
        {
            FloatingWindow floatingContext = this.Context as FloatingWindow;
            DockWindow dockContext = this.Context as DockWindow;
            SplitPanel panel = dockContext == null ? this.Context as SplitPanel : dockContext.TabStrip;

            Size result = Size.Empty;
            if (floatingContext != null)
            {
                if (floatingContext.DockContainer.SplitPanels.Count > 0)
                {
                    foreach (SplitPanel child in floatingContext.DockContainer.SplitPanels)
                    {
                        if (floatingContext.DockContainer.Orientation == Orientation.Vertical)
                        {
                            result.Width += child.SizeInfo.AbsoluteSize.Width;
                            result.Height = Math.Max(result.Height, child.SizeInfo.AbsoluteSize.Height);
                        }
                        else
                        {
                            result.Width = Math.Max(result.Width, child.SizeInfo.AbsoluteSize.Width);
                            result.Height += child.SizeInfo.AbsoluteSize.Height;
                        }
                    }
                }
            }

            if (panel != null)
            {
                result.Width = panel.SizeInfo.AbsoluteSize.Width;
                result.Height = panel.SizeInfo.AbsoluteSize.Height;
            }

            return result;
        }

        /// <summary>
        /// Only in Preview mode with floating allowed: the preview hides while a guide is hit and
        /// is otherwise shown at the drag location.
        /// </summary>
        private void UpdateDragPreview()
        {
            if (this.currentDragMode != DragDropMode.Preview || (this.currentAllowedStates & AllowedDockState.Floating) == 0)
            {
                return;
            }

            if (!this.guideHitTest.IsEmpty())
            {
                this.dragPreview.Hide();
                return;
            }

            this.dragPreview.ShowWindow(this.GetDragLocation());
        }

        /// <summary>
        /// Linear search by Position; returns null when no guide matches.
        /// </summary>
        private DockingGuidePopup GetPopup(DockingGuidesPosition position)
        {
            foreach (DockingGuidePopup popup in this.dockingGuides)
            {
                if (popup.Position == position)
                {
                    return popup;
                }
            }
            return null;
        }

        private void HideGuides()
        {
            foreach (DockingGuidePopup popup in this.dockingGuides)
            {
                popup.Hide();
            }
        }

        /// <summary>
        /// Tests from the last guide to the first, so later guides win where they overlap; the
        /// first non-empty hit is kept.
        /// </summary>
        private void HitTestGuides()
        {
            this.guideHitTest = DockingGuideHitTest.Empty;

            int length = this.dockingGuides.Length;
            for (int i = length - 1; i >= 0; i--)
            {
				this.guideHitTest = this.dockingGuides[i].HitTest(this.currMouse);
				if (!this.guideHitTest.IsEmpty())
				{
					break;
				}
			}			

			DragDropHitTestEventHandler handler = Events[DragDropService.HitTestEventKey] as DragDropHitTestEventHandler;
            if (handler != null)
            {
                DragDropHitTestEventArgs args = new DragDropHitTestEventArgs(this.dropAnchor, this.guideHitTest);
                handler(this, args);

                this.guideHitTest = args.HitTest;
            }
        }

		#region Properties

		public AllowedDockPosition AllowedDockManagerEdges
        {
            get { return this.dockManagerEdges; }
            set { this.dockManagerEdges = value; }
        }

        public DragDropMode DragDropMode
        {
            get { return this.dragMode; }
            set { this.dragMode = value; }
        }

        [DefaultValue(DragDropBehavior.Auto)]
        [Description("Gets or sets the behavior of the service when it is running. Allows for specifying manual behavior, which enables service automation.")]
        public DragDropBehavior DragDropBehavior
        {
            get { return this.behavior; }
            set { this.behavior = value; }
        }

        public AllowedDockState AllowedStates
        {
            get { return this.allowedStates; }
            set { this.allowedStates = value; }
        }

        /// <summary>
        /// DropAnchor is null after PerformStop, while HitTestResult keeps the last hit test until
        /// the next Drag step.
        /// </summary>
        public SplitPanel DropAnchor
        {
            get { return this.dropAnchor; }
        }

        public DockingGuideHitTest HitTestResult
        {
            get { return this.guideHitTest; }
        }

        public DragDropContext DragDropContext
        {
            get { return this.dragContext; }
        }

        /// <summary>
        /// When false, Drag skips the guides, hit test and hint, and the dragged object moves only
        /// while guideHitTest is Empty.
        /// </summary>
        public bool ShowDockingGuides
        {
            get { return this.showDockingGuides; }
            set { this.showDockingGuides = value; }
        }

        #endregion
    }
}
