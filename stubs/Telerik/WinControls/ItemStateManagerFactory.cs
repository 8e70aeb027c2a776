// Part of the stand-in for the UI library: the factory of the plain state manager (the element's type name is its state).
using Telerik.WinControls.UI.StateManagers;

namespace Telerik.WinControls
{
    public class ItemStateManagerFactory : ItemStateManagerFactoryBase
    {
        protected override ItemStateManagerBase CreateStateManager()
        {
            return new ItemStateManagerBase();
        }
    }
}
