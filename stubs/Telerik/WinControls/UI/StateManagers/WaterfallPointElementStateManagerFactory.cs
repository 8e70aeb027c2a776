// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI.StateManagers
{
    /// <summary>The state manager factory of waterfall bars.</summary>
    public class WaterfallPointElementStateManagerFactory : ItemStateManagerFactory
    {
    }
}
