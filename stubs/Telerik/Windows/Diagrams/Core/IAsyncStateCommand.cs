// Part of the stand-in for the UI library's diagram: an undoable command whose work happens while the mouse moves and ends later with the new states.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IAsyncStateCommand : ICommand
    {
        event EventHandler Completed;

        bool IsCommited { get; }

        void Complete(bool commit, IEnumerable<object> newStates);
    }
}
