// Part of the stand-in for the UI library's diagram: an undoable command of the diagram.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ICommand
    {
        string Name { get; }

        bool CanExecute(object state);

        void Execute(object state);

        void Undo(object state = null);

        void Redo();
    }
}
