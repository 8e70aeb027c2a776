/*
 * Turns the PDF "re" operator into path geometry on import and writes a rectangle geometry back
 * out as that operator on export. Execute reads x, y, width and height, then builds the rectangle
 * by calling the static MoveTo, LineTo and ClosePath helpers in turn. The interpreter's current
 * figure and figure list therefore change just as they would for the sequence m, l, l, l, h.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using System.Windows;

    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;
    using Telerik.Windows.Documents.Utilities;

    internal class AppendRectangle : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "re";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Operands are taken from the end of the operand list, so they come back in reverse of
            // stream order: height first, x last.
            var height = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var width = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            // For x 10, y 20, width 30 and height 40 the figure runs (10,20), (40,20), (40,60),
            // (10,60), and ClosePath then brings it back to (10,20).
            MoveTo.Execute(interpreter, x, y);
            LineTo.Execute(interpreter, new PdfReal(x.Value + width.Value), y);
            LineTo.Execute(interpreter, new PdfReal(x.Value + width.Value), new PdfReal(y.Value + height.Value));
            LineTo.Execute(interpreter, x, new PdfReal(y.Value + height.Value));
            ClosePath.Execute(interpreter);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, RectangleGeometry rectangleGeometry)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(rectangleGeometry, "rectangleGeometry");

            // Starting from Bottom and subtracting Height gives the top edge. For a Rect at
            // (10,20) sized 30 by 40, Bottom is 60, so the written y is 20, the value Execute
            // rebuilds the corners from.
            var point = new Point(rectangleGeometry.Rect.Left, rectangleGeometry.Rect.Bottom);
            var width = rectangleGeometry.Rect.Width;
            var height = rectangleGeometry.Rect.Height;
            point.Y -= height;

            this.WriteInternal(writer, context.Owner, point.X.ToPdfReal(), point.Y.ToPdfReal(), width.ToPdfReal(), height.ToPdfReal());
        }
    }
}
