// Part of the stand-in for the UI library's diagram: the pan offset, zoom level and zoom centre that fit a part of the diagram into view.
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class FitInfo
    {
        public Point PanOffset { get; set; }

        public double ZoomLevel { get; set; }

        public Point ZoomCenter { get; set; }
    }
}
