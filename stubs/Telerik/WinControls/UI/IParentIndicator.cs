// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A series that draws a second line (an indicator) beside its own.</summary>
    public interface IParentIndicator
    {
        LineSeriesBase ChildIndicator { get; }
    }
}
