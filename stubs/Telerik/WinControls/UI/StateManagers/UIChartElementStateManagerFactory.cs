// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI.StateManagers
{
    /// <summary>The state manager factory of chart elements.</summary>
    public class UIChartElementStateManagerFactory : ItemStateManagerFactory
    {
    }
}
