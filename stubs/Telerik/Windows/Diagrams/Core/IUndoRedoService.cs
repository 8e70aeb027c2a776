// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IUndoRedoService
    {
        event EventHandler<CommandEventArgs> ActionExecuted;

        IEnumerable<ICommand> UndoStack { get; }

        IEnumerable<ICommand> RedoStack { get; }

        bool IsActive { get; }

        int RedoBufferSize { get; set; }

        int UndoBufferSize { get; set; }

        bool CanRedo();

        bool CanUndo();

        void ExecuteCommand(ICommand command, object state = null);

        void Redo();

        void Undo(object state = null);

        void Clear();

        void AddCommand(ICommand command);

        void RemoveCommand(ICommand command);
    }
}
