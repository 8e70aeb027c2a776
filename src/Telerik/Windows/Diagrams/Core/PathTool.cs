using System.Linq;
using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the Path tool.
    /// </summary>
    public class PathTool : DrawingToolBase
    {
        /// <summary>
        /// The default name of the <see cref="PathTool" />.
        /// </summary>
        public const string ToolName = "PathTool";

        /// <summary>
        /// Initializes a new instance of the <see cref="PathTool"/> class.
        /// </summary>
        public PathTool()
            : base(ToolName)
        {
            this.Cursor = DiagramCursors.Path;
        }

        /// <summary>
        /// Provides a handler for the MouseDown event.
        /// </summary>
        /// <param name="e">A PointerArgs object containing the event data.</param>
        /// <returns>
        /// True if event handled, false otherwise.
        /// </returns>
        public override bool MouseDown(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            // base.MouseDown can change the active state, so IsActive is checked again.
            var handleMouseDown = base.MouseDown(e);
            if (!this.IsActive)
            {
                return false;
            }


            // With Ctrl held, a click adds no point.
            if (!this.ToolService.IsControlDown)
            {
                // The first click creates the shape and starts the drawing. Later clicks extend
                // the same shape.
                if (!this.DrawingService.IsDrawing)
                {
                    var shape = this.CreateShape();

                    this.DrawingService.InitializeDraw(shape, this.Name);
                    this.DrawingService.StartDraw();
                }

                this.SelectionService.ClearSelection();
                // The result is true if either the base handler or DrawPoints handled the press.
                handleMouseDown |= this.DrawingService.DrawPoints(e.TransformedPoint, e.TransformedPoint);
            }

            return handleMouseDown;
        }

        /// <summary>
        /// Provides a handler for the MouseMove event.
        /// </summary>
        /// <param name="e">A PointerArgs object containing the event data.</param>
        /// <returns>
        /// True if event handled, false otherwise.
        /// </returns>
        public override bool MouseMove(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            // While dragging, the last control point is replaced with one at the cursor, so it
            // follows the mouse.
            if (this.ToolService.IsMouseDown && this.DrawingService.ControlPoints.Count() > 0)
            {
                this.DrawingService.RemoveLastControlPoint();
                return this.DrawingService.DrawPoints(null, e.TransformedPoint);
            }

            return base.MouseMove(e);
        }

        /// <summary>
        /// Provides a handler for the MouseUp event.
        /// </summary>
        /// <param name="e">A PointerArgs object containing the event data.</param>
        /// <returns>
        /// True if event handled, false otherwise.
        /// </returns>
        public override bool MouseUp(PointerArgs e)
        {
            //Clicked on an empty graph area
            if (this.IsActive && this.DrawingService.IsDrawing)
            {
                // On release, the trailing control point is replaced with one at the release
                // position.
                this.DrawingService.RemoveLastControlPoint();
                if (this.ToolService.IsControlDown)
                {
                    // With Ctrl held, the entry FirstOrDefault yields from UndoStack is removed;
                    // null is passed when the stack is empty.
                    this.UndoRedoService.RemoveCommand(this.UndoRedoService.UndoStack.FirstOrDefault());
                }

                // The third argument is true only once the path has more than one anchor point.
                return this.DrawingService.DrawPoints(null, e.TransformedPoint, this.DrawingService.AnchorPoints.Count() > 1);
            }

            return base.MouseUp(e);
        }

        /// <summary>
        /// Undoes the tool action.
        /// </summary>
        public override void UndoToolAction()
        {
            // Only the last control and anchor points are removed before completing, so the rest
            // of the path is kept.
            this.DrawingService.RemoveLastControlPoint();
            this.DrawingService.RemoveLastAnchorPoint();

            base.UndoToolAction();
        }

        ///<summary>
        ///Called when the tool is activated.
        ///</summary>
        protected override void OnActivated()
        {
            // Points left over from an earlier session are cleared before the base activation
            // runs.
            this.DrawingService.ClearPoints();
            base.OnActivated();
        }

        /// <summary>
        /// Raises tool deactivate event.
        /// </summary>
        protected override void OnDeactivated()
        {
            // Completing first means the base OnDeactivated undoes points only if a drawing is
            // still in progress afterwards.
            this.CompleteTool();
            base.OnDeactivated();
            // Releases the capture that the base MouseDown takes on empty canvas.
            this.Graph.IsMouseCaptured = false;
        }
    }
}
