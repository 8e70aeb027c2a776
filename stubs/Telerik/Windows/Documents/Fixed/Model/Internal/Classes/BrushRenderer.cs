// Part of the stand-in for the UI library's PDF document model: makes drawing brushes from content colours.
using System.Drawing;
using Telerik.WinControls.UI;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class BrushRenderer
    {
        public BrushRenderer(RadPdfViewerElement viewer)
        {
        }

        // Content colours are plain colours; a missing one paints nothing.
        public Brush RenderBrush(Telerik.Windows.Documents.Core.Imaging.Color color, Matrix transform, BrushRendererContext context)
        {
            return color == null ? (Brush)new SolidBrush(System.Drawing.Color.Transparent) : new SolidBrush(System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
    }
}
