using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Controller used by ChartView to route low-level events to
    /// application-specific logic.
    /// </summary>
    public class ChartViewController : Controller
    {
        /// <summary>
        /// This is set when the controller is added to a view. It is null before that, so Area
        /// cannot be used until then.
        /// </summary>
        private ChartView view;

        /// <summary>
        /// Gets the view on which the controller is operating.
        /// </summary>
        public virtual ChartView View
        {
            get
            {
                return this.view;
            }

            // Only this library can assign the view. Callers outside it can read the view but
            // cannot replace it.
            internal set
            {
                this.view = value;
            }
        }

        /// <summary>
        /// Gets the area of the <see cref="ChartView"/> controlled by this instance.
        /// </summary>
        public virtual ChartArea Area
        {
            get
            {
                // This requires View to be set. Before ControllerAdded it throws a null reference.
                return this.View.Area;
            }
        }

        /// <summary> Informs the controller that it has been added to a view </summary>
        /// <param name="view"> The controlled view </param>
        protected internal virtual void ControllerAdded(ChartView view)
        {
            // Overrides must call base so View gets set. Without it, Area and the lasso logic have
            // no view to work on.
            this.View = view;
        }

        /// <summary> Informs the controller that it has been removed from a view </summary>
        protected internal virtual void ControllerRemoved()
        {
        }

        /// <summary>
        /// Called by the <see cref="ChartView"/> when it is time for the controllers
        /// to render their overlays.
        /// </summary>
        /// <param name="e">event arguments</param>
        /// <returns>Result to send back to the primary controller.</returns>
        protected internal virtual ActionResult OnDraw(EventArgs e)
        {
            // Every handler in this class returns Empty, so the base controller takes no part in
            // any event. Derived controllers override only the events they need.
            return Empty;
        }

        /// <summary>
        /// MouseDown handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseDown(MouseEventArgs e)
        {
            // Derived controllers that override an event and do not handle it call back to this
            // handler to get the Empty result.
            return Empty;
        }

        /// <summary>
        /// MouseCaptureChanged handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseCaptureChanged(EventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseClick handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseClick(MouseEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseDoubleClick handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseDoubleClick(MouseEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseEnter handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseEnter(EventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseHover handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseHover(EventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseLeave handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseLeave(EventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseMove handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseMove(MouseEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseUp handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseUp(MouseEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// MouseWheel handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnMouseWheel(MouseEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// KeyDown handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnKeyDown(KeyEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// KeyPress handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnKeyPress(KeyPressEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// KeyUp handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected internal virtual ActionResult OnKeyUp(KeyEventArgs e)
        {
            return Empty;
        }

        /// <summary>
        /// Gesture handler
        /// </summary>
        /// <param name="args">event arguments</param>
        /// <returns>action result</returns>
        protected internal virtual ActionResult OnGesture(GestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// ZoomGesture handler
        /// </summary>
        /// <param name="args">The args<see cref="ZoomGestureEventArgs"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected internal virtual ActionResult OnZoomGesture(ZoomGestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// RotateGesture handler
        /// </summary>
        /// <param name="args">The args<see cref="RotateGestureEventArgs"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected internal virtual ActionResult OnRotateGesture(RotateGestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// PanGesture handler
        /// </summary>
        /// <param name="args">The args<see cref="PanGestureEventArgs"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected internal virtual ActionResult OnPanGesture(PanGestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// TwoFingerTapGesture handler
        /// </summary>
        /// <param name="args">The args<see cref="GestureEventArgs"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected internal virtual ActionResult OnTwoFingerTapGesture(GestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// PressAndTapGesture handler
        /// </summary>
        /// <param name="args">The args<see cref="PressAndTapGestureEventArgs"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected internal virtual ActionResult OnPressAndTapGesture(PressAndTapGestureEventArgs args)
        {
            return Empty;
        }

        /// <summary>
        /// Executes the command in a context.
        /// </summary>
        /// <param name="key">The key<see cref="object"/></param>
        /// <param name="context">The context<see cref="object"/></param>
        /// <returns>The <see cref="ActionResult"/></returns>
        protected override ActionResult ExecuteCore(object key, object context)
        {
            // The base controller runs no commands, and both the key and the context are ignored.
            return Empty;
        }
    }
}
