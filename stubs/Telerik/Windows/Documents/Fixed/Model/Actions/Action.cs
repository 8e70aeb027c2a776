// Part of the stand-in for the UI library's PDF document model: what a link or bookmark does.
namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    public abstract class Action
    {
        public abstract ActionType ActionType { get; }
    }
}
