// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Something a controller draws over the chart.</summary>
    public interface IView
    {
        void Render(object context);
    }
}
