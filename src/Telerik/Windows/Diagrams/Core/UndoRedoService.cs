using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
  /// <summary>
  /// Index 0 of each list is the most recent entry; trimming always drops the last entry, the
  /// oldest.
  /// </summary>
  public class UndoRedoService : IUndoRedoService
  {
    #region Fields

    private readonly ObservableCollection<ICommand> redoStackInternal = new ObservableCollection<ICommand>();
    private readonly ObservableCollection<ICommand> undoStackInternal = new ObservableCollection<ICommand>();

    /// <summary>
    /// int.MaxValue leaves the list effectively unbounded. A size of zero or less keeps nothing,
    /// because each insert is trimmed at once.
    /// </summary>
    private int redoBufferSize = int.MaxValue;

    private int undoBufferSize = int.MaxValue;

    #endregion

    #region Ctors

    public UndoRedoService()
    {
    }

    #endregion

    #region Events

    /// <summary>
    /// Notifies that a Command was executed (undo or redo).
    /// </summary>
    public event EventHandler<CommandEventArgs> ActionExecuted;

    #endregion

    #region Members

    #region Public

    /// <summary>
    /// Gets the undo commands stack.
    /// </summary>
    /// <value>The undo stack.</value>
    public IEnumerable<ICommand> UndoStack
    {
      get { return this.undoStackInternal; }
    }

    /// <summary>
    /// Gets the redo commands stack.
    /// </summary>
    /// <value>The redo stack.</value>
    public IEnumerable<ICommand> RedoStack
    {
      get { return this.redoStackInternal; }
    }

    /// <summary>
    /// Gets a flag indicating whether an undo-redo action is active.
    /// </summary>
    public bool IsActive
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets or sets the size of the redo commands buffer.
    /// </summary>
    /// <value>The size of the redo buffer.</value>
    public int RedoBufferSize
    {
      get
      {
        return this.redoBufferSize;
      }
      set
      {
        this.redoBufferSize = value;
      }
    }

    /// <summary>
    /// Gets or sets the size of the undo commands buffer.
    /// </summary>
    /// <value>The size of the undo buffer.</value>
    public int UndoBufferSize
    {
      get
      {
        return this.undoBufferSize;
      }
      set
      {
        this.undoBufferSize = value;
      }
    }

    /// <summary>
    /// Determines whether there is a command to redo.
    /// </summary>
    /// <returns><c>true</c> if can redo; otherwise, <c>false</c>.</returns>
    public bool CanRedo()
    {
      return this.redoStackInternal.Count > 0;
    }

    /// <summary>
    /// Determines whether there is a command to undo.
    /// </summary>
    /// <returns>
    /// <c>true</c> if can undo; otherwise, <c>false</c>.
    /// </returns>
    public bool CanUndo()
    {
      return this.undoStackInternal.Count > 0;
    }

    /// <summary>
    /// Executes the command.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="state">The state used in the execution.</param>
    public virtual void ExecuteCommand(ICommand command, object state = null)
    {
      if (command == null)
      {
        return;
      }

      // Subscribing before Execute catches a Completed raised during Execute. An async command is
      // recorded only from the handler, and only if it reports IsCommited.
      var asyncStateCommand = command as IAsyncStateCommand;
      if (asyncStateCommand != null)
      {
        asyncStateCommand.Completed += this.OnAsyncStateCommandCompleted;
      }

      command.Execute(state);

      if (!(command is IAsyncStateCommand))
      {
        this.ProcessCommand(command);
      }
    }

    /// <summary>
    /// Executes the last command from the redo stack
    /// </summary>
    public virtual void Redo()
    {
      if (this.CanRedo())
      {
        this.RedoInternal();
      }
    }

    /// <summary>
    /// Undoes the last command from the undo stack
    /// </summary>
    /// <param name="state">The state used in the undo operation.</param>
    public virtual void Undo(object state = null)
    {
      if (this.CanUndo())
      {
        this.UndoInternal(state);
      }
    }

    /// <summary>
    /// Clears the undo-redo history.
    /// </summary>
    public virtual void Clear()
    {
      this.undoStackInternal.Clear();
      this.redoStackInternal.Clear();
    }

    /// <summary>
    /// Adds the specified command to the undo-redo stacks of the diagram.
    /// </summary>
    /// <param name="command">The command.</param>
    public void AddCommand(ICommand command)
    {
      // Records without executing and, unlike an executed command, leaves the redo list intact.
      this.InsertCommand(command);
    }

    /// <summary>
    /// Removes the last command if the specified one is the same.
    /// </summary>
    /// <param name="command">The command.</param>
    public void RemoveCommand(ICommand command)
    {
      // Removes the first equal entry from each list wherever it sits, not only the top.
      this.redoStackInternal.Remove(command);
      this.undoStackInternal.Remove(command);
    }

    #endregion

    #region Protected

    protected virtual void OnActionExecuted(CommandEventArgs args)
    {
      if (this.ActionExecuted != null)
      {
        this.ActionExecuted(this, args);
      }
    }

    #endregion

    #region Private

    private void RedoInternal()
    {
      this.IsActive = true;

      var command = this.redoStackInternal[0];
      var args = new CommandEventArgs(command, ExecuteAction.Redo);

      // The command leaves the redo list before Redo runs. InsertCommand then pushes it onto undo
      // and keeps the rest of the redo list.
      this.redoStackInternal.RemoveAt(0);

      command.Redo();
      this.InsertCommand(command);

      this.OnActionExecuted(args);

      this.IsActive = false;
    }

    private void UndoInternal(object state)
    {
      // IsActive stays true while ActionExecuted listeners run.
      this.IsActive = true;

      var command = this.undoStackInternal[0];
      var args = new CommandEventArgs(command, ExecuteAction.Undo);

      this.undoStackInternal.RemoveAt(0);

      command.Undo(state);
      this.redoStackInternal.Insert(0, command);
      this.EnsureRedoCapacity();

      this.OnActionExecuted(args);

      this.IsActive = false;
    }


    private void EnsureUndoCapacity()
    {
      // Drops one entry per call, so the bound holds only while each insert adds one. Example:
      // UndoBufferSize 3 with three entries; an insert makes four and the oldest goes. Lowering
      // the size later trims one entry per insert, not all at once.
      if (this.UndoBufferSize < this.undoStackInternal.Count)
      {
        this.undoStackInternal.RemoveAt(this.undoStackInternal.Count - 1);
      }
    }

    private void EnsureRedoCapacity()
    {
      if (this.RedoBufferSize < this.redoStackInternal.Count)
      {
        this.redoStackInternal.RemoveAt(this.redoStackInternal.Count - 1);
      }
    }

    private void ProcessCommand(ICommand command)
    {
      var commandEventArgs = new CommandEventArgs(command, ExecuteAction.Execute);
      this.InsertCommand(command);
      // A newly executed command makes everything on the redo list stale.
      this.redoStackInternal.Clear();
      this.OnActionExecuted(commandEventArgs);
    }

    private void OnAsyncStateCommandCompleted(object sender, EventArgs e)
    {
      var command = sender as IAsyncStateCommand;
      if (command == null)
      {
        return;
      }

      // Unsubscribed first so a command that raises Completed again is not processed twice.
      command.Completed -= this.OnAsyncStateCommandCompleted;
      if (command.IsCommited)
      {
        this.ProcessCommand(command);
      }
    }

    private void InsertCommand(ICommand command)
    {
      this.undoStackInternal.Insert(0, command);
      this.EnsureUndoCapacity();
    }

    #endregion

    #endregion
  }
}
