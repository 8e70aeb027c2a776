// Part of the stand-in for the UI library's PDF document model: writes a geometry as path operators.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal abstract class GeometryWriterBase
    {
        public void Write(PdfWriter writer, IPdfContentExportContext context, GeometryBase geometry)
        {
            var rectangle = geometry as RectangleGeometry;
            if (rectangle != null)
            {
                this.WriteRectangleGeometry(writer, context, rectangle);
            }
            else
            {
                this.WritePathGeometry(writer, context, (PathGeometry)geometry);
            }
        }

        protected virtual void WritePathGeometry(PdfWriter writer, IPdfContentExportContext context, PathGeometry pathGeometry)
        {
            foreach (PathFigure figure in pathGeometry.Figures)
            {
                ContentStreamOperators.MoveToOperator.Write(writer, context, figure.StartPoint);
                foreach (PathSegment segment in figure.Segments)
                {
                    var bezier = segment as BezierSegment;
                    if (bezier != null)
                    {
                        ContentStreamOperators.CurveToOperator.Write(writer, context, bezier);
                    }
                    else
                    {
                        ContentStreamOperators.LineToOperator.Write(writer, context, (LineSegment)segment);
                    }
                }

                if (figure.IsClosed)
                {
                    ContentStreamOperators.ClosePathOperator.Write(writer, context);
                }
            }
        }

        protected virtual void WriteRectangleGeometry(PdfWriter writer, IPdfContentExportContext context, RectangleGeometry rectangleGeometry)
        {
            ContentStreamOperators.AppendRectangleOperator.Write(writer, context, rectangleGeometry);
        }
    }
}
