// Part of the stand-in for the UI library's chart engine.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>What hosts chart views: it gives them the control, the controllers and the chart events.</summary>
    public interface IChartViewHost
    {
        Control Control { get; }

        ChartViewControllerCollection Controlers { get; }

        void OnLabelFormatting(LabelElement label, ChartViewLabelFormattingEventArgs e);

        void OnCreateRenderer(ChartArea area, ChartViewCreateRendererEventArgs e);

        void Invalidate();
    }
}
