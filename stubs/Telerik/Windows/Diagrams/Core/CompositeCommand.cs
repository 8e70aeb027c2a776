// Part of the stand-in for the UI library's diagram: an undoable command made of several commands, undone in the opposite order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> commands = new List<ICommand>();
        private readonly Action<object> execute;
        private readonly Action<object> undo;
        private object lastState;

        public CompositeCommand(string name, Action<object> execute = null, Action<object> undo = null)
        {
            this.Name = name;
            this.execute = execute;
            this.undo = undo;
        }

        public string Name { get; private set; }

        public IEnumerable<ICommand> Commands
        {
            get { return this.commands; }
        }

        public void AddCommand(ICommand command)
        {
            if (command != null)
            {
                this.commands.Add(command);
            }
        }

        public void RemoveCommand(ICommand command)
        {
            this.commands.Remove(command);
        }

        public virtual bool CanExecute(object state)
        {
            return true;
        }

        public virtual void Execute(object state)
        {
            this.lastState = state;
            if (this.execute != null)
            {
                this.execute(state);
            }

            foreach (ICommand command in this.commands.ToList())
            {
                command.Execute(state);
            }
        }

        public virtual void Undo(object state = null)
        {
            foreach (ICommand command in Enumerable.Reverse(this.commands.ToList()))
            {
                command.Undo(state);
            }

            if (this.undo != null)
            {
                this.undo(state);
            }
        }

        public virtual void Redo()
        {
            if (this.execute != null)
            {
                this.execute(this.lastState);
            }

            foreach (ICommand command in this.commands.ToList())
            {
                command.Redo();
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
