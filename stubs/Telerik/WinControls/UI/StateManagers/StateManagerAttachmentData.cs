// Part of the stand-in for the UI library: what a state manager keeps about an element it is attached to.
namespace Telerik.WinControls.UI.StateManagers
{
    public class StateManagerAttachmentData
    {
        public StateManagerAttachmentData(IStylableNode element)
        {
            this.Element = element;
        }

        public IStylableNode Element { get; private set; }
    }
}
