// Part of the stand-in for the UI library's diagram: an undoable command that runs given actions; redo runs the execute action again with the state it last had.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class UndoableDelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Action<object> undo;
        private readonly Predicate<object> canExecute;
        private object lastState;

        public UndoableDelegateCommand(string name, Action<object> execute, Action<object> undo = null, Predicate<object> canExecute = null)
        {
            this.Name = name;
            this.execute = execute;
            this.undo = undo;
            this.canExecute = canExecute;
        }

        public string Name { get; private set; }

        public bool CanExecute(object state)
        {
            return this.canExecute == null || this.canExecute(state);
        }

        public virtual void Execute(object state)
        {
            this.lastState = state;
            if (this.execute != null && this.CanExecute(state))
            {
                this.execute(state);
            }
        }

        public virtual void Undo(object state = null)
        {
            if (this.undo != null)
            {
                this.undo(state ?? this.lastState);
            }
        }

        public virtual void Redo()
        {
            this.Execute(this.lastState);
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
