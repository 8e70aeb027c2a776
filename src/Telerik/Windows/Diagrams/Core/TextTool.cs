namespace Telerik.Windows.Diagrams.Core
{
  using System;
  using System.Linq;
  using System.Windows;

  /// <summary>
  /// Creates and edits <see cref="T:Telerik.Windows.Diagrams.Core.ITextShape" /> objects in a <see cref="T:Telerik.Windows.Controls.Diagrams.RadDiagram" />.
  /// </summary>
  public class TextTool : PrimaryMouseToolBase
  {
    /// <summary>
    /// The name of the text tool.
    /// </summary>
    public const string ToolName = "Text Tool";

    /// <summary>
    /// The end rect.
    /// </summary>
    private Rect endRect = Rect.Empty;

    /// <summary>
    /// The start point.
    /// </summary>
    private Point? startPoint;

    /// <summary>
    /// The item under the mouse.
    /// </summary>
    private IDiagramItem itemUnderMouse;

    /// <summary>
    /// The last item.
    /// </summary>
    private IDiagramItem lastItem;

    /// <summary>
    /// The command that adds the shape.
    /// </summary>
    private ICommand addCommand;

    /// <summary>
    /// Initializes a new instance of the TextTool class.
    /// </summary>
    public TextTool() : base(ToolName)
    {
    }

    /// <summary>
    /// Gets UndoRedoService from the ServiceLocator.
    /// </summary>
    private IUndoRedoService UndoRedoService
    {
      get { return this.ServiceLocator.UndoRedoService; }
    }

    /// <summary>
    /// Gets ControllerService from the ServiceLocator.
    /// </summary>
    private IControllerService ControllerService
    {
      get { return this.ServiceLocator.ControllerService; }
    }

    /// <summary>
    /// Overrides Telerik.Windows.Diagrams.Core.PrimaryMouseToolBase.MouseDown(Telerik.Windows.Diagrams.Core.PointerArgs).
    /// </summary>
    /// <param name="e">The PointerArgs instance containing the event data.</param>
    /// <returns>A value indicating whether the event is handled.</returns>
    public override bool MouseDown(PointerArgs e)
    {
      if (!this.IsActive)
      {
        return false;
      }

      this.itemUnderMouse = this.HitTestService.ItemUnderMouse;

      if (this.itemUnderMouse == null)
      {
        // When nothing is under the pointer, look for a connection in a square of side
        // SelectionHitTestRadius centred on the press point. For example, with a side of 8 at
        // (100, 50), the square spans (96, 46) to (104, 54).
        var size = DiagramConstants.SelectionHitTestRadius;
        var radius = new Rect(
          PointExtensions.Substract(e.TransformedPoint, new Point(size / 2, size / 2)), new Size(size, size));
        this.itemUnderMouse = this.HitTestService.GetConnectionsUnderRect(radius).FirstOrDefault();
      }

      // Leaving edit mode raises PropertyChanged. If the previous item is a shape this tool
      // created and is still subscribed, OnDiagramItemPropertyChanged then completes its creation.
      if (this.lastItem != null)
      {
        this.lastItem.IsInEditMode = false;
      }

      this.startPoint = e.TransformedPoint;
      return base.MouseDown(e);
    }

    /// <summary>
    /// Overrides Telerik.Windows.Diagrams.Core.PrimaryMouseToolBase.MouseMove(Telerik.Windows.Diagrams.Core.PointerArgs).
    /// </summary>
    /// <param name="e">The PointerArgs instance containing the event data.</param>
    /// <returns>A value indicating whether the event is handled.</returns>
    public override bool MouseMove(PointerArgs e)
    {
      if (!this.IsActive || !this.startPoint.HasValue)
      {
        return false;
      }

      if (this.itemUnderMouse != null)
      {
        // Small jitter around the press point counts as a click. Editing starts only once the
        // pointer leaves the 4-unit tolerance.
        if (!RectExtensions.AroundPoint(e.TransformedPoint, this.startPoint.Value, 4d))
        {
          this.Graph.IsMouseCaptured = true;
          this.itemUnderMouse.IsInEditMode = true;
          this.SelectionService.SelectItem(this.itemUnderMouse, false);
        }
      }
      else
      {
        this.Graph.IsMouseCaptured = true;
        // Normalise the corners so a drag in any direction gives a valid rect. For example, start
        // (50, 40) and pointer (10, 60) give top-left (10, 40), bottom-right (50, 60), size 40 x
        // 20.
        var tl = new Point(
          Math.Min(this.startPoint.Value.X, e.TransformedPoint.X), Math.Min(this.startPoint.Value.Y, e.TransformedPoint.Y));
        var br = new Point(
          Math.Max(this.startPoint.Value.X, e.TransformedPoint.X), Math.Max(this.startPoint.Value.Y, e.TransformedPoint.Y));

        this.endRect = new Rect(tl, br);
        this.Graph.UpdateRectSelection(this.endRect);
      }

      return base.MouseMove(e);
    }

    /// <summary>
    /// Overrides Telerik.Windows.Diagrams.Core.PrimaryMouseToolBase.MouseUp(Telerik.Windows.Diagrams.Core.PointerArgs).
    /// </summary>
    /// <param name="e">The PointerArgs instance containing the event data.</param>
    /// <returns>A value indicating whether the event is handled.</returns>
    public override bool MouseUp(PointerArgs e)
    {
      // Cleared first so that moves after release are ignored by MouseMove.
      this.startPoint = null;
      if (this.IsActive)
      {
        // Any move over empty canvas sets endRect, even a zero-size one, because a Rect built from
        // two points is never Empty. So such a release always creates a shape.
        if (!this.endRect.IsEmpty)
        {
          var shape = this.ControllerService.CreateTextShape();
          this.PrepareShape(shape);

          // The creation command runs directly, not through the undo service. addCommand always
          // holds the last command run, which Escape undoes.
          this.addCommand = this.ControllerService.BeginShapeCreation(shape);
          this.addCommand.Execute(null);
          this.lastItem = shape;
          this.endRect = Rect.Empty;
          this.Graph.UpdateRectSelection(Rect.Empty);
          
          // This replaces the begin command, so Escape after this point undoes the completion
          // command only.
          this.addCommand = this.ControllerService.CompleteShapeCreation(shape);
          this.addCommand.Execute(null);

          // Edit mode is entered last. Leaving it later triggers the handler that records the
          // creation.
          shape.IsInEditMode = true;
          return true;
        }

        if (this.itemUnderMouse != null)
        {
          this.lastItem = this.itemUnderMouse;
          this.itemUnderMouse.IsInEditMode = true;
          this.SelectionService.SelectItem(this.itemUnderMouse, false);
          return true;
        }

        this.lastItem = null;
        this.SelectionService.SelectItem(null, false);
      }

      // Branches that return true skip this, so they keep itemUnderMouse and bypass base.MouseUp.
      this.itemUnderMouse = null;
      return base.MouseUp(e);
    }

    /// <summary>
    /// Overrides Telerik.Windows.Diagrams.Core.MouseToolBase.KeyDown(Telerik.Windows.Diagrams.Core.KeyArgs).
    /// </summary>
    /// <param name="key">The KeyArgs instance containing the event data.</param>
    /// <returns>A value indicating whether the event is handled.</returns>
    public override bool KeyDown(KeyArgs key)
    {
      if (this.IsActive && key.Key == System.Windows.Forms.Keys.Escape)
      {
        // Escape also resets a drag that is in progress and clears the selection rectangle.
        this.UndoToolAction();
        return true;
      }

      return false;
    }

    /// <summary>
    /// Handles the De-Activated event.
    /// </summary>
    protected override void OnDeactivated()
    {
      // Ending edit mode here also fires the commit handler for a shape this tool created.
      if (this.lastItem != null)
      {
        this.lastItem.IsInEditMode = false;
        this.lastItem = null;
      }

      base.OnDeactivated();
    }

    /// <summary>
    /// Prepares a shape.
    /// </summary>
    /// <param name="geometryShape">
    /// The shape to prepare.
    /// </param>
    private void PrepareShape(IShape geometryShape)
    {
      if (geometryShape == null)
      {
        return;
      }

      // The minimum sizes keep a tiny drag usable. A 3 x 2 drag yields GeometryShapeMinWidth x
      // GeometryShapeMinHeight.
      geometryShape.Width = Math.Max(DiagramConstants.MinimumShapeSize, this.endRect.Width);
      geometryShape.Height = Math.Max(DiagramConstants.MinimumShapeSize, this.endRect.Height);
      geometryShape.Position = this.endRect.TopLeft();
      this.SelectionService.SelectItem(geometryShape, false);

      // One-shot subscription, removed by the handler once editing ends.
      geometryShape.As<IDiagramItem>().PropertyChanged += this.OnDiagramItemPropertyChanged;

      this.Graph.PublishDiagramEvent(DiagramEvent.TextShapeCreated, new DiagramItemEventArgs(geometryShape));
    }

    /// <summary>
    /// Reacts to the PropertyChanged event of the new shape.
    /// </summary>
    /// <param name="sender">
    /// The object that triggered the event.
    /// </param>
    /// <param name="e">
    /// Information about the property that triggered the event.
    /// </param>
    private void OnDiagramItemPropertyChanged(object sender, PropertyEventArgs e)
    {
      var shape = sender as IShape;

      if (shape != null && e.PropertyName == "IsInEditMode" && !shape.IsInEditMode)
      {
        // The command is taken before unsubscribing. When there is no GraphSource and the text is
        // empty or whitespace, it is never run, so no undo entry is recorded.
        var command = this.ControllerService.CompleteShapeCreation(shape);
        shape.PropertyChanged -= this.OnDiagramItemPropertyChanged;
    
        if (this.Graph.GraphSource == null)
        {
          var content = shape.Content as string;
          if (String.IsNullOrWhiteSpace(content))
          {
            this.ClearTool();
            return;
          }
        }
        this.UndoRedoService.ExecuteCommand(command, null);
        this.ClearTool();
      }
    }

    /// <summary>
    /// Undoes the action of the tool.
    /// </summary>
    private void UndoToolAction()
    {
      if (this.addCommand != null)
      {
        this.addCommand.Undo(null);
      }

      this.startPoint = null;
      this.ClearTool();
      this.endRect = Rect.Empty;
      this.Graph.UpdateRectSelection(Rect.Empty);
    }

    /// <summary>
    /// Clears the state of the tool.
    /// </summary>
    private void ClearTool()
    {
      this.addCommand = null;
      this.itemUnderMouse = null;
    }
  }
}
