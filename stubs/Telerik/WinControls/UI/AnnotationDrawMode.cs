// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Whether an annotation is drawn above or below the series.</summary>
    public enum AnnotationDrawMode
    {
        AboveSeries,
        BelowSeries,
    }
}
