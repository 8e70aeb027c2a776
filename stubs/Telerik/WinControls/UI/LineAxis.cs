// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>An axis drawn as a straight line.</summary>
    public abstract class LineAxis : Axis
    {
    }
}
