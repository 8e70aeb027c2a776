// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A UI object that shows a chart node and measures its content.</summary>
    public interface IChartElementPresenter
    {
        bool IsVisible { get; }

        void RefreshNode(ChartNode node);

        RadSize MeasureContent(ChartNode owner, object content);

        void InvalidatePalette();
    }
}
