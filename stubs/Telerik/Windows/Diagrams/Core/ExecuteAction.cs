// Part of the stand-in for the UI library's diagram: what is being done with an undoable command.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ExecuteAction
    {
        Execute,
        Undo,
        Redo
    }
}
