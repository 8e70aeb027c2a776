// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Gives the legend its items.</summary>
    public interface ILegendInfoProvider
    {
        LegendItemCollection LegendInfos { get; }
    }
}
