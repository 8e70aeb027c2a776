// Part of the stand-in for the UI library's PDF document model: painting the current path.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal abstract class PaintPathBase : ContentStreamOperator
    {
        protected abstract bool IsFilled { get; }

        protected abstract bool IsStroked { get; }

        protected abstract FillRule FillRule { get; }

        public static IPosition CalculatePathPosition(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            return new MatrixPosition(interpreter.GraphicState.Ctm);
        }

        // The built path goes into the content as one path element; the path is then cleared.
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            PathGeometry geometry = interpreter.CalculateGeometry();
            geometry.FillRule = this.FillRule;
            var path = Path.FromGeometry(geometry, CalculatePathPosition(interpreter, context).Matrix);
            path.IsFilled = this.IsFilled;
            path.IsStroked = this.IsStroked;
            path.StrokeThickness = interpreter.GraphicState.StrokeThickness;
            path.StrokeDashArray = interpreter.GraphicState.StrokeDashArray;
            context.Content.Add(path);
            interpreter.ClearGeometry();
        }
    }
}
