// Part of the stand-in for the UI library: makes (once) the state manager of a kind of element.
using Telerik.WinControls.UI.StateManagers;

namespace Telerik.WinControls
{
    public abstract class ItemStateManagerFactoryBase
    {
        private ItemStateManagerBase instance;

        public ItemStateManagerBase StateManagerInstance
        {
            get { return this.instance ?? (this.instance = this.CreateStateManager()); }
        }

        protected abstract ItemStateManagerBase CreateStateManager();
    }
}
