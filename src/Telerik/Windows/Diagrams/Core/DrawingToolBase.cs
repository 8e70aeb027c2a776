using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the base class of the tools for drawing graph nodes.
    /// </summary>
    public abstract class DrawingToolBase : PrimaryMouseToolBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingToolBase"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        protected DrawingToolBase(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Gets the controller service.
        /// </summary>
        /// <value>The controller service.</value>
        public IControllerService ControllerService
        {
            get { return this.ServiceLocator.ControllerService; }
        }

        /// <summary>
        /// Gets the drawing service.
        /// </summary>
        /// <value>The drawing service.</value>
        public IDrawingService DrawingService
        {
            get { return this.ServiceLocator.DrawingService; }
        }

        /// <summary>
        /// Gets the undo redo service.
        /// </summary>
        /// <value>The undo redo service.</value>
        public IUndoRedoService UndoRedoService
        {
            get
            {
                return this.ServiceLocator.UndoRedoService;
            }
        }

        /// <summary>
        /// Gets or sets the add shape command.
        /// </summary>
        /// <value>
        /// The add shape command.
        /// </value>
        protected CompositeCommand AddShapeCommand { get; set; }

        /// <summary>
        /// Provides a handler for the MouseDown event.
        /// </summary>
        /// <param name="e">A PointerArgs object containing the event data.</param>
        /// <returns>
        /// True if event handled, false otherwise.
        /// </returns>
        public override bool MouseDown(PointerArgs e)
        {
            // The base handler runs first, so IsActive and HitItem reflect this press when they
            // are checked here.
            bool result = base.MouseDown(e);
            // The mouse is captured only when the press lands on empty canvas, so later moves and
            // the release still reach the tool.
            if (this.IsActive && this.HitItem == null)
            {
                this.Graph.IsMouseCaptured = true;
            }

            return result;
        }

        /// <summary>
        /// Provides a handler for the KeyDown event.
        /// </summary>
        /// <param name="key">KeyArgs object contatining the event data.</param>
        /// <returns>
        /// True if handled, false otherwise.
        /// </returns>
        public override bool KeyDown(KeyArgs key)
        {
            bool result = base.KeyDown(key);
            if (IsActive)
            {
                if (key.Key == Keys.Escape)
                {
                    // Escape while the button is held discards the drawing and returns early, so
                    // the completion branch below is not reached.
                    if (this.ToolService.IsMouseDown)
                    {
                        this.UndoToolAction();
                        return true;
                    }
                }

                // Enter, or Escape with the button up, finishes the drawing and keeps it.
                if (key.Key == Keys.Enter || key.Key == Keys.Escape)
                {
                    this.CompleteTool();
                    return true;
                }
            }

            return result;
        }

        /// <summary>
        /// Completes the tool.
        /// </summary>
        public virtual void CompleteTool()
        {
            // Does nothing when no drawing is in progress. The drawn shape replaces any earlier
            // selection, and ActiveShape is read before CompleteDraw is called.
            if (this.DrawingService.IsDrawing)
            {
                this.SelectionService.ClearSelection();
                this.SelectionService.SelectItem(this.DrawingService.ActiveShape, false);
                this.DrawingService.CompleteDraw();
            }
        }

        /// <summary>
        /// Undoes the tool action.
        /// </summary>
        public virtual void UndoToolAction()
        {
            // Complete draw.
            this.CompleteTool();
        }

        /// <summary>
        /// Creates the shape and adds a command for adding it to the graph.
        /// </summary>
        /// <returns>The created shape.</returns>
        protected IGeometryShape CreateShape()
        {
            ICommand addShapeCommand = null;
            var shape = this.ControllerService.CreateGeometryShape(ref addShapeCommand);
            // CreateGeometryShape must hand back a CompositeCommand through ref, because the next
            // line appends to it.
            this.AddShapeCommand = addShapeCommand as CompositeCommand;

            // The DrawShape step is appended before execution, so it becomes part of the one
            // undoable add. One of its delegates is empty and the other calls CompleteDraw.
            this.AddShapeCommand.AddCommand(new UndoableDelegateCommand("DrawShape", o => { }, x => this.DrawingService.CompleteDraw()));
            this.UndoRedoService.ExecuteCommand(this.AddShapeCommand);

            // The shape starts with no geometry; the points drawn afterwards make it up.
            shape.Geometry = null;

            return shape;
        }

        /// <summary>
        /// Called when the tool is deactivated.
        /// </summary>
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Deactivating mid-draw goes through the tool's undo path instead of completing the
            // shape.
            if (this.DrawingService.IsDrawing)
            {
                this.UndoToolAction();
            }
        }
    }
}
