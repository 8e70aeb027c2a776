// Part of the stand-in for the UI library's diagram: the commands the diagram's keys are bound to.
namespace Telerik.WinControls.Diagram.Input
{
    /// <summary>
    /// Holds one routed command per diagram key action, each made by Create with the same string as
    /// its text and name and DiagramCommands as its owner type.
    /// </summary>
    public static class DiagramCommands
    {
        public static readonly RoutedUICommand BeginEdit = Create("BeginEdit");
        public static readonly RoutedUICommand CancelEdit = Create("CancelEdit");
        public static readonly RoutedUICommand CommitEdit = Create("CommitEdit");
        public static readonly RoutedUICommand Copy = Create("Copy");
        public static readonly RoutedUICommand Cut = Create("Cut");
        public static readonly RoutedUICommand Delete = Create("Delete");
        public static readonly RoutedUICommand Duplicate = Create("Duplicate");
        public static readonly RoutedUICommand Group = Create("Group");
        public static readonly RoutedUICommand Nudge = Create("Nudge");
        public static readonly RoutedUICommand Paste = Create("Paste");
        public static readonly RoutedUICommand Redo = Create("Redo");
        public static readonly RoutedUICommand SelectAll = Create("SelectAll");
        public static readonly RoutedUICommand Undo = Create("Undo");
        public static readonly RoutedUICommand Ungroup = Create("Ungroup");

        private static RoutedUICommand Create(string name)
        {
            return new RoutedUICommand(name, name, typeof(DiagramCommands));
        }
    }
}
