// Part of the stand-in for the UI library's diagram: a command of several parts that the mouse does live: executing it records the old states, completing it the new ones; undo and redo put them back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class CompositeAsyncStateCommand : CompositeCommand, IAsyncStateCommand
    {
        private List<object> oldStates = new List<object>();
        private List<object> newStates = new List<object>();

        public CompositeAsyncStateCommand(string name)
            : base(name)
        {
        }

        public event EventHandler Completed;

        public bool IsCommited { get; private set; }

        public override void Execute(object state)
        {
            var states = state as IEnumerable<object>;
            this.oldStates = states == null ? new List<object>() : states.ToList();
        }

        public void Complete(bool commit, IEnumerable<object> newStates)
        {
            this.newStates = newStates == null ? new List<object>() : newStates.ToList();
            this.IsCommited = commit;
            if (this.Completed != null)
            {
                this.Completed(this, EventArgs.Empty);
            }
        }

        public override void Undo(object state = null)
        {
            List<ICommand> parts = this.Commands.ToList();
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                if (parts[i] is AsyncStateCommand)
                {
                    parts[i].Undo(i < this.oldStates.Count ? this.oldStates[i] : null);
                }
                else
                {
                    parts[i].Undo(state);
                }
            }
        }

        public override void Redo()
        {
            List<ICommand> parts = this.Commands.ToList();
            for (int i = 0; i < parts.Count; i++)
            {
                if (parts[i] is AsyncStateCommand)
                {
                    parts[i].Execute(i < this.newStates.Count ? this.newStates[i] : null);
                }
                else
                {
                    parts[i].Redo();
                }
            }
        }
    }
}
