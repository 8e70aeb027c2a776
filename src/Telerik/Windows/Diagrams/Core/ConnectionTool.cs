/*
 * Lets the user draw a new connection by dragging. MouseDown creates the connection from the
 * connector or shape under the pointer, or from a free point, and runs a begin-creation command
 * directly. MouseMove drags the end point. MouseUp either cancels through UndoToolAction or pushes
 * one composite command onto the undo service. Escape cancels mid-drag. The fields
 * activeConnection, addCommand and initialZIndex carry state from MouseDown to the later handlers,
 * so a drag must start with MouseDown. GetManipulationCommand builds the undoable command for
 * whichever manipulation point was dragged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;

namespace Telerik.Windows.Diagrams.Core
{
  /// <summary>
  /// It generates connection objects. Additionally, when a connection is created, it attaches the creation command to the undo stack.
  /// </summary>
  public class ConnectionTool : PrimaryMouseToolBase
  {
    #region Fields

    public const string ToolName = "Connection Tool";

    /// <summary>
    /// Connection being drawn between MouseDown and MouseUp, or null when no drag is in progress;
    /// MouseMove, MouseUp and KeyDown check for null before using it.
    /// </summary>
    private IConnection activeConnection;

    /// <summary>
    /// ZIndex the connection had before MouseDown raised it to short.MaxValue; MouseUp writes it
    /// back.
    /// </summary>
    private int initialZIndex;

    /// <summary>
    /// Begin-creation command, executed directly rather than through the undo service;
    /// UndoToolAction calls its Undo to remove a half-made connection.
    /// </summary>
    private ICommand addCommand;

    #endregion

    #region Ctors

    public ConnectionTool()
      : base(ToolName)
    {
      this.Cursor = DiagramCursors.Connection;
    }

    #endregion

    #region Properties

    private IManipulationPointService ManipulationService
    {
      get
      {
        return this.ServiceLocator.ManipulationPointService;
      }
    }

    private IUndoRedoService UndoRedoService
    {
      get
      {
        return this.ServiceLocator.UndoRedoService;
      }
    }

    private IControllerService ControllerService
    {
      get
      {
        return this.ServiceLocator.ControllerService;
      }
    }

    #endregion

    #region Methods

    protected override void OnActivated()
    {
      base.OnActivated();
    }

    public override bool MouseDown(PointerArgs e)
    {
      if (!this.IsActive)
      {
        return false;
      }

      base.MouseDown(e);

      // A connector under the pointer takes priority, then a hit item that is a shape; if neither
      // applies, source is null and the connection starts at a free point.
      IShape source = this.ActiveConnector != null ? this.ActiveConnector.Shape : this.HitItem as IShape;

      // If the manipulation service declines the start, no connection is created; the connector is
      // deactivated and the event is still reported as handled.
      if (this.ManipulationService.OnManipulationStarted(null, this.ActiveConnector, e.TransformedPoint))
      {
        if (source != null)
        {
          this.activeConnection = this.ControllerService.CreateConnection(source, null);
        }
        else
        {
          // With no source shape both ends sit at the pointer, e.g. a press at (40,25) gives start
          // and end (40,25).
          this.activeConnection = this.ControllerService.CreateConnection(e.TransformedPoint, e.TransformedPoint);
        }

        this.addCommand = this.ControllerService.BeginConnectionCreation(this.activeConnection);
        this.addCommand.Execute(null);

        this.Graph.IsMouseCaptured = true;
      }
      else
      {
        this.DeactiveteActiveConnector();
        return true;
      }

      if (this.activeConnection != null)
      {
        if (this.ActiveConnector != null)
        {
          this.activeConnection.SourceConnectorPosition = this.ActiveConnector.Name;
        }

        // Saving the ZIndex before raising it lets MouseUp restore it, so the connection is drawn
        // above other items only while it is being dragged.
        this.initialZIndex = this.activeConnection.ZIndex;
        this.activeConnection.ZIndex = short.MaxValue;
        this.activeConnection.Visibility = Telerik.WinControls.ElementVisibility.Visible;

        // All three points start at the pointer, so the connection begins with zero length and
        // grows in MouseMove.
        this.activeConnection.Position = e.TransformedPoint;
        this.activeConnection.StartPoint = e.TransformedPoint;
        this.activeConnection.EndPoint = e.TransformedPoint;
      }

      return true;
    }

    public override bool MouseMove(PointerArgs e)
    {
      if (!this.IsActive)
      {
        return false;
      }

      if (this.activeConnection != null)
      {
        // Only the end follows the pointer; the start stays where MouseDown put it.
        this.activeConnection.EndPoint = e.TransformedPoint;
        this.activeConnection.Update(false);
        // MouseUp later reads Graph.ActiveConnector as the drop target.
        ConnectionUtilities.ActivateNearestConnector(this.Graph, this.ActiveConnector, this.activeConnection.ConnectionType, e.TransformedPoint);
      }

      return true;
    }

    protected override void OnDeactivated()
    {
      base.OnDeactivated();
    }

    public override bool MouseUp(PointerArgs e)
    {
      if (!this.IsActive)
      {
        return false;
      }

      if (this.activeConnection != null)
      {
        // The ZIndex is restored before the outcome is known, so it is reset on both the success
        // and the failure paths.
        this.activeConnection.ZIndex = this.initialZIndex;

        var shape = this.Graph.ActiveConnector == null ? null : this.Graph.ActiveConnector.Shape;
        // With no active connector, holding Ctrl+Alt snaps the end to the first shape within
        // SelectionHitTestRadius of the pointer.
        if (shape == null && this.ToolService.IsControlDown && this.ToolService.IsAltDown)
        {
          shape = this.HitTestService.GetShapesNearPoint(e.TransformedPoint, DiagramConstants.SelectionHitTestRadius).FirstOrDefault();
        }

        // A found shape makes the drop a Snap; otherwise the end simply moves to the point.
        var action = shape == null ? ManipulationStatus.Move : ManipulationStatus.Snap;

        // Passing the Last manipulation point makes GetManipulationCommand return a
        // ChangeTargetCommand.
        var arguments = new ManipulationEventArgs(
          this.activeConnection.ManipulationPoints.FirstOrDefault(x => x.Type == ManipulationPointType.Last),
          this.Graph.ActiveConnector,
          e.TransformedPoint,
          action);

        bool addedFailed = false;
        var complexCommand = new CompositeCommand("Add Connection");

        // If the target is invalid for this source and connection type, or the manipulation
        // service rejects completion, the whole creation is cancelled.
        if (!ConnectionUtilities.IsTargetShapeValid(this.Graph.ActiveConnector, this.activeConnection.Source, this.activeConnection.ConnectionType) ||
           !this.ManipulationService.OnManipulationCompleted(arguments))
        {
          addedFailed = true;
        }
        else
        {
          // The completion command and the target change are grouped under one "Add Connection"
          // entry, so a single undo reverses both.
          complexCommand.AddCommand(this.ControllerService.CompleteConnectionCreation(this.activeConnection));

          var manipulationCommand = GetManipulationCommand(arguments);
          if (manipulationCommand != null)
          {
            manipulationCommand.Execute(null);
            complexCommand.AddCommand(manipulationCommand);
          }
        }

        if (addedFailed)
        {
          // Cancelling undoes addCommand, which removes the connection.
          this.UndoToolAction();
        }
        else
        {
          // Only this path adds anything to the undo stack.
          this.UndoRedoService.ExecuteCommand(complexCommand);
        }
      }

      // Runs whether or not a connection exists: it clears the drag state and hands control back
      // to the primary tool.
      this.CompleteToolAction();
      this.ToolService.ActivatePrimaryTool();
      return false;
    }

    public override bool KeyDown(KeyArgs key)
    {
      if (this.IsActive &&
          this.activeConnection != null &&
          key.Key == Keys.Escape)
      {
        // Escape mid-drag removes the connection just as a failed drop does, but the primary tool
        // is not reactivated here.
        this.UndoToolAction();
        return true;
      }

      return false;
    }

    /// <summary>
    /// Maps the type of the dragged point to an undoable command. Manual and SegmentHandle yield
    /// null, so callers must check for null, as MouseUp does.
    /// </summary>
    internal static ICommand GetManipulationCommand(ManipulationEventArgs manipulationArgs)
    {
      var connection = manipulationArgs.ManipulationPoint.Connection;
      var type = manipulationArgs.ManipulationPoint.Type;
      var connector = manipulationArgs.Connector;
      var newPoint = manipulationArgs.CurrentPosition;

      // Captured before any change so that each undo delegate can restore the earlier IsModified
      // flag.
      bool oldIsModified = connection.IsModified;
      ICommand command = null;

      switch (type)
      {
        case ManipulationPointType.Intermediate:
          // ToList snapshots the current points as the undo state.
          var oldPoints = connection.ConnectionPoints.ToList();
          // Read when the command is built, so redo after an undo restores the moved points.
          var points = connection.ManipulationPoints.Where(c => c.Type == ManipulationPointType.Intermediate).Select(c => c.Position).ToList();

          command = new UndoableDelegateCommand(
            "Modify Connection",
            (x) =>
            {
              ConnectionUtilities.SetConnectionPoints(connection, points);
              connection.IsModified = true;
              connection.Update(false);
            },
            (x) =>
            {
              ConnectionUtilities.SetConnectionPoints(connection, oldPoints);
              connection.IsModified = oldIsModified;
              connection.Update(false);
            });
          break;
        case ManipulationPointType.First:
          command = new ChangeSourceCommand(connection, connector, newPoint);
          break;
        case ManipulationPointType.Last:
          command = new ChangeTargetCommand(connection, connector, newPoint);
          break;
        case ManipulationPointType.Manual:
          break;
        case ManipulationPointType.SegmentHandle:
          break;
        case ManipulationPointType.BezierStartHandle:
          var oldBezierPoints = connection.ConnectionPoints.ToList();
          // The new points are the start handle position followed by the end handle position.
          var newBezierPoints = new[]
                                  {
                                    connection.ManipulationPoints.First(x => x.Type == ManipulationPointType.BezierStartHandle).Position,
                                    connection.ManipulationPoints.First(x => x.Type == ManipulationPointType.BezierEndHandle).Position
                                  };

          command = new UndoableDelegateCommand(
            "Modify Connection",
            (x) =>
            {
              ConnectionUtilities.SetConnectionPoints(connection, newBezierPoints);
              connection.IsModified = true;
              connection.Update(true);
            },
            (x) =>
            {
              ConnectionUtilities.SetConnectionPoints(connection, oldBezierPoints);
              connection.IsModified = oldIsModified;
              connection.Update(false);
            });
          break;

        case ManipulationPointType.BezierEndHandle:
          var oldEndPoints = connection.ConnectionPoints.ToList();
          var newPoints = connection.ConnectionPoints.Clone();
          // Only index 1 is replaced with the end handle position, e.g. points [A, B, C] become
          // [A, H, C].
          newPoints[1] = connection.ManipulationPoints.First(x => x.Type == ManipulationPointType.BezierEndHandle).Position;

          command = new UndoableDelegateCommand(
            "Modify Connection",
             (x) =>
             {
               ConnectionUtilities.SetConnectionPoints(connection, newPoints);
               connection.IsModified = true;
               connection.Update(false);
             },
             (x) =>
             {
               ConnectionUtilities.SetConnectionPoints(connection, oldEndPoints);
               connection.IsModified = oldIsModified;
               connection.Update(false);
             });
          break;
      }

      return command;
    }

    /// <summary>
    /// The connection is selected first, if one is still held, and then all drag state is cleared
    /// and the adorners and connectors are reset.
    /// </summary>
    private void CompleteToolAction()
    {
      this.DeactiveteActiveConnector();

      if (this.activeConnection != null)
      {
        this.SelectionService.SelectItem(this.activeConnection, false);
      }

      this.addCommand = null;
      this.ActiveConnector = null;
      this.activeConnection = null;
      this.HitItem = null;
      this.Graph.UpdateAdorners();
      ConnectionUtilities.DeactivateConnectors(this.Graph);
    }

    private void UndoToolAction()
    {
      if (this.addCommand != null)
      {
        this.addCommand.Undo(null);
      }

      // Nulled before CompleteToolAction so the removed connection is not selected.
      this.activeConnection = null;
      this.CompleteToolAction();
    }

    private void DeactiveteActiveConnector()
    {
      // Only the graph's active connector is switched off here; the tool's own ActiveConnector is
      // cleared in CompleteToolAction.
      if (this.Graph.ActiveConnector != null)
      {
        this.Graph.ActiveConnector.IsActive = false;
      }
    }

    #endregion
  }
}
