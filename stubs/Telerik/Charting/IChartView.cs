// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The view an area model is shown in: its size, zoom and pan.</summary>
    public interface IChartView : IChartElementPresenter
    {
        double ViewportWidth { get; }

        double ViewportHeight { get; }

        double ZoomWidth { get; }

        double ZoomHeight { get; }

        double PlotOriginX { get; }

        double PlotOriginY { get; }

        void Zoom(double widthZoomFactor, double heightZoomFactor);

        void Pan(double panOffsetX, double panOffsetY);
    }
}
