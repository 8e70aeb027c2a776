// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>What a chart controller did with an input: nothing, or a view to draw.</summary>
    public abstract class ActionResult
    {
    }
}
