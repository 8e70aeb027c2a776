// Part of the stand-in for the UI library's PDF document model: runs a content stream through the operators.
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class ContentStreamInterpreter
    {
        public ContentStreamInterpreter(PostScriptReader reader)
        {
            this.Reader = reader;
            this.Operands = new OperandsCollection();
            this.PathFigures = new PathFigureCollection();
            this.GraphicState = new GraphicsState();
            this.TextState = new TextState();
        }

        public PostScriptReader Reader { get; private set; }

        public OperandsCollection Operands { get; private set; }

        public PathFigureCollection PathFigures { get; private set; }

        public PathFigure CurrentPathFigure { get; set; }

        public GraphicsState GraphicState { get; private set; }

        public TextState TextState { get; private set; }

        // Operands are stacked until an operator comes; what the operator leaves is dropped.
        public void Execute(IPdfContentImportContext context)
        {
            PdfPrimitive operand;
            string keyword;
            while (this.Reader.TryRead(out operand, out keyword))
            {
                if (operand != null)
                {
                    this.Operands.AddLast(operand);
                    continue;
                }

                ContentStreamOperator op = ContentStreamOperators.GetOperator(keyword);
                op.Execute(this, context);
                this.Operands.Clear();
            }
        }

        // A segment needs a figure to go in; without a current point it starts at the origin.
        public void EnsurePathFigure()
        {
            if (this.CurrentPathFigure == null)
            {
                this.CurrentPathFigure = this.PathFigures.AddPathFigure();
            }
        }

        public void ClearGeometry()
        {
            this.PathFigures.Clear();
            this.CurrentPathFigure = null;
        }

        // The painted geometry: every figure built so far, empty moves left out.
        public PathGeometry CalculateGeometry()
        {
            var geometry = new PathGeometry();
            foreach (PathFigure figure in this.PathFigures.Where(f => f.Segments.Count > 0))
            {
                geometry.Figures.Add(figure);
            }

            return geometry;
        }
    }
}
