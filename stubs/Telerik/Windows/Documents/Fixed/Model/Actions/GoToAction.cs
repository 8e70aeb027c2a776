// Part of the stand-in for the UI library's PDF document model: an action that goes to a place in the document.
using Telerik.Windows.Documents.Fixed.Model.Navigation;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    public class GoToAction : Action
    {
        public GoToAction(Destination destination)
        {
            this.Destination = destination;
        }

        public Destination Destination { get; private set; }

        public override ActionType ActionType
        {
            get { return ActionType.GoTo; }
        }
    }
}
