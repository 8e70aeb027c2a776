// Part of the stand-in for the UI library: works out an element's visual state; the plain one names the state after the element's theme type.
namespace Telerik.WinControls.UI.StateManagers
{
    public class ItemStateManagerBase
    {
        public virtual StateManagerAttachmentData AttachToItem(IStylableNode item)
        {
            return new StateManagerAttachmentData(item);
        }

        public virtual void Detach(StateManagerAttachmentData data)
        {
        }

        public virtual string GetInitialState(IStylableNode item)
        {
            return item.GetThemeEffectiveType().Name;
        }
    }
}
