// Part of the stand-in for the UI library's diagram: the undoable move of one shape from one position to another.
namespace Telerik.Windows.Diagrams.Core
{
    public class MoveItemCommand : UndoableDelegateCommand
    {
        public MoveItemCommand(string name, IDiagramItem item, Point oldPosition, Point newPosition)
            : base(name, s => item.Position = newPosition, s => item.Position = oldPosition)
        {
            this.Item = item;
        }

        public IDiagramItem Item { get; private set; }
    }
}
