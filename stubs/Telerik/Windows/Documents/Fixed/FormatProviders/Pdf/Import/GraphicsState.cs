// Part of the stand-in for the UI library's PDF document model: the graphics state the operators change.
using System.Collections.Generic;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class GraphicsState
    {
        public GraphicsState()
        {
            this.Ctm = Matrix.Identity;
            this.StrokeThickness = 1;
            this.MiterLimit = 10;
            this.StrokeDashArray = new double[0];
            this.Clippings = new List<Clipping>();
            this.StrokeAlpha = 1;
            this.FillAlpha = 1;
        }

        public Matrix Ctm { get; set; }

        public double StrokeThickness { get; set; }

        public double MiterLimit { get; set; }

        public double StrokeDashOffset { get; set; }

        public IEnumerable<double> StrokeDashArray { get; set; }

        public double StrokeAlpha { get; set; }

        public double FillAlpha { get; set; }

        // Each clip narrows the ones before it: the visible area is where all of them overlap.
        public List<Clipping> Clippings { get; private set; }

        public void IntersectClipping(Clipping clipping)
        {
            this.Clippings.Add(clipping);
        }

        public void UpdateProperties(ExtGState state)
        {
            this.StrokeThickness = state.LineWidth ?? this.StrokeThickness;
            this.MiterLimit = state.MiterLimit ?? this.MiterLimit;
            this.StrokeAlpha = state.StrokeAlpha ?? this.StrokeAlpha;
            this.FillAlpha = state.FillAlpha ?? this.FillAlpha;
        }
    }
}
