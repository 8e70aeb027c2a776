// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A controller has a view to draw over the chart.</summary>
    public class ViewResult : ActionResult
    {
        public ViewResult(IView view)
        {
            this.View = view;
        }

        public IView View { get; set; }
    }
}
