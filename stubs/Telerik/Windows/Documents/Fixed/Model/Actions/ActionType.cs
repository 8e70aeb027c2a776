// Part of the stand-in for the UI library's PDF document model: kinds of actions.
namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    public enum ActionType
    {
        GoTo,
        Uri
    }
}
