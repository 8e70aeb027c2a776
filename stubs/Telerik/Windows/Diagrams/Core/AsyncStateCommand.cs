// Part of the stand-in for the UI library's diagram: one part of a command finished later: it is undone with its old state and redone with its new one.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class AsyncStateCommand : UndoableDelegateCommand
    {
        public AsyncStateCommand(string name, Action<object> execute, Action<object> undo, Predicate<object> canExecute = null)
            : base(name, execute, undo, canExecute)
        {
        }
    }
}
