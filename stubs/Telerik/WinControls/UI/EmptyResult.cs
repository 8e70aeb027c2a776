// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A controller did nothing.</summary>
    public class EmptyResult : ActionResult
    {
    }
}
