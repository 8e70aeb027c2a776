namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// This tool is responsible for drawing a freeline shape.
    /// </summary>
    public class PencilTool : DrawingToolBase
    {
        /// <summary>
        /// The default name of the <see cref="PencilTool" />.
        /// </summary>
        public const string ToolName = "PencilTool";
        /// <summary>
        /// This counter is never reset, so the sampling phase carries over from one stroke to the
        /// next.
        /// </summary>
        private int moveCounter;

        /// <summary>
        /// Initializes a new instance of the <see cref="PencilTool"/> class.
        /// </summary>
        public PencilTool()
            : base(ToolName)
        {
            this.Cursor = DiagramCursors.Pencil;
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

            // Only starts the drawing. The shape itself is created on the first move while the
            // button is down.
            this.DrawingService.StartDraw();
            return base.MouseDown(e);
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
            // Moves are ignored while Ctrl is held, while the button is up, or when no drawing has
            // been started.
            if (!this.IsActive || !this.ToolService.IsMouseDown || this.ToolService.IsControlDown || !this.DrawingService.IsDrawing)
            {
                return false;
            }

            // On the first move the shape is created and registered on the undo stack. That move
            // adds no point.
            if (this.DrawingService.ActiveShape == null)
            {
                var shape = this.CreateShape();

                this.DrawingService.InitializeDraw(shape, this.Name);
                this.SelectionService.ClearSelection();
            }
            else
            {
                // Only every third move adds a point; counter values 0 and 3 draw, and 1, 2, 4 and
                // 5 are skipped. After overflow the counter goes negative, and % 3 still yields 0
                // once in every three moves.
                if (this.moveCounter++ % 3 == 0)
                {
                    this.DrawingService.DrawPoints(e.TransformedPoint, e.TransformedPoint);
                }

                // The move is handled here without reaching the base handler.
                return true;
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
                // Releasing the button finishes the stroke.
                this.CompleteTool();
                return true;
            }

            return base.MouseUp(e);
        }

        /// <summary>
        /// Undoes the tool action.
        /// </summary>
        public override void UndoToolAction()
        {
            if (this.AddShapeCommand != null)
            {
                // The add is undone and then dropped from the undo stack, so no entry for the
                // discarded shape is left behind to redo.
                this.AddShapeCommand.Undo();
                this.UndoRedoService.RemoveCommand(this.AddShapeCommand);
            }

            base.UndoToolAction();
        }
    }
}
