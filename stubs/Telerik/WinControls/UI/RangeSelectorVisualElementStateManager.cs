// Part of the stand-in for the UI library (the range selector that can sit over a chart).
namespace Telerik.WinControls.UI
{
    /// <summary>The state manager factory of the range selector's visual parts.</summary>
    public class RangeSelectorVisualElementStateManager : ItemStateManagerFactory
    {
    }
}
