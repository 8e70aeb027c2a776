using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Xunit;

namespace Tests
{
    /// <summary>The PDF viewer: content-stream operators on a graphics state, the document read from a file, find.</summary>
    public class PdfViewerTests
    {
        private static ContentStreamInterpreter Run(string content, PdfContentImportContext context = null, double fontSize = 1)
        {
            var interpreter = new ContentStreamInterpreter(new PostScriptReader(content));
            interpreter.TextState.FontSize = fontSize;
            interpreter.Execute(context ?? new PdfContentImportContext());
            return interpreter;
        }

        [Fact]
        public void PathOperatorsBuildFigures()
        {
            var interpreter = Run("0 0 m 10 20 m 30 20 l 30 40 50 60 70 80 c h 5 5 100 50 re");
            var figures = interpreter.CalculateGeometry().Figures;

            Assert.Equal(2, figures.Count);
            Assert.Equal(new Point(10, 20), figures[0].StartPoint);
            Assert.True(figures[0].IsClosed);
            Assert.Equal(new Point(30, 20), ((LineSegment)figures[0].Segments[0]).Point);
            var curve = (BezierSegment)figures[0].Segments[1];
            Assert.Equal(new[] { new Point(30, 40), new Point(50, 60), new Point(70, 80) }, new[] { curve.Point1, curve.Point2, curve.Point3 });
            Assert.Equal(new Point(5, 5), figures[1].StartPoint);
            Assert.Equal(new[] { new Point(105, 5), new Point(105, 55), new Point(5, 55) }, figures[1].Segments.Cast<LineSegment>().Select(s => s.Point));
            Assert.True(figures[1].IsClosed);
        }

        [Fact]
        public void TextOperatorsMoveTheTextMatrix()
        {
            var interpreter = Run("1 0 0 1 72 700 Tm 14 TL T* 10 -20 Td 5 -30 TD 2 1 (x) \" ");
            var state = interpreter.TextState;

            // T* goes down by the leading, Td and TD from the line start, and " moves by the leading TD set.
            Assert.Equal(30, state.TextLead);
            Assert.Equal(87, state.TextMatrix.OffsetX);
            Assert.Equal(606, state.TextMatrix.OffsetY);
            Assert.Equal(state.TextLineMatrix, state.TextMatrix);
            Assert.Equal(2, state.WordSpacing);
            Assert.Equal(1, state.CharacterSpacing);
        }

        [Fact]
        public void TextArrayAdjustmentsMoveLeftByThousandthsOfTheFontSize()
        {
            var context = new PdfContentImportContext();
            Run("1 0 0 1 100 50 Tm [(A) 250 <0042>] TJ", context, 12);
            var fragments = context.Content.Cast<TextFragment>().ToList();

            Assert.Equal(new[] { "A", "B" }, fragments.Select(f => f.Text));
            Assert.Equal(100, fragments[0].TextMatrix.OffsetX);
            Assert.Equal(97, fragments[1].TextMatrix.OffsetX);
        }

        [Fact]
        public void StateOperatorsSetTheGraphicsState()
        {
            var context = new PdfContentImportContext();
            PdfPrimitive dictionary;
            string keyword;
            new PostScriptReader("<< /LW 4 /CA 0.5 >>").TryRead(out dictionary, out keyword);
            context.ExtGStates["G1"] = (PdfDictionary)dictionary;
            var interpreter = Run("3 M [2 1] 0.5 d /G1 gs 0 0 m 10 0 l 10 10 l W* n /Tag BMC 1 1 m 5 5 l B EMC", context);
            var state = interpreter.GraphicState;

            Assert.Equal(3, state.MiterLimit);
            Assert.Equal(new[] { 2.0, 1.0 }, state.StrokeDashArray);
            Assert.Equal(0.5, state.StrokeDashOffset);
            Assert.Equal(4, state.StrokeThickness);
            Assert.Equal(0.5, state.StrokeAlpha);
            Assert.Equal(FillRule.EvenOdd, state.Clippings.Single().FillRule);
            Assert.Single(((PathGeometry)state.Clippings[0].Clip).Figures);
            Assert.Null(context.CurrentMarker);
            var path = (Telerik.Windows.Documents.Fixed.Model.Internal.Path)context.Content.Single();
            Assert.True(path.IsFilled && path.IsStroked);
            Assert.Single(path.Data.Figures);
            Assert.Empty(interpreter.CalculateGeometry().Figures);
        }

        [Fact]
        public void UnknownOperatorsDropTheirOperandsAndMissingOperandsFail()
        {
            Assert.Equal(new Point(4, 5), Run("1 2 3 zz 4 5 m 6 7 l").CalculateGeometry().Figures.Single().StartPoint);
            Assert.Throws<System.InvalidOperationException>(() => Run("5 m"));
            Assert.Throws<System.NotSupportedException>(() => Run("(a) (b) m"));
        }

        [Fact]
        public void ClippingWriterWritesOperatorsThatReadBack()
        {
            var stream = new MemoryStream();
            var writer = new PdfWriter(stream);
            var context = new PdfExportContext();
            new ClippingGeometryNonzeroWriter().Write(writer, context, new RectangleGeometry(new Rect(5, 5, 100, 50)));
            var figure = new PathFigure { StartPoint = new Point(1, 2), IsClosed = true };
            figure.Segments.AddBezierSegment().Point3 = new Point(3, 4);
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            new ClippingGeometryEvenOddWriter().Write(writer, context, geometry);
            string text = Encoding.ASCII.GetString(stream.ToArray());

            Assert.Equal("5 5 100 50 re\nW\nn\n1 2 m\n0 0 0 0 3 4 c\nh\nW*\nn\n", text);
            var clippings = Run(text).GraphicState.Clippings;
            Assert.Equal(new[] { FillRule.Nonzero, FillRule.EvenOdd }, clippings.Select(c => c.FillRule).ToArray());
            Assert.Equal(new Point(1, 2), ((PathGeometry)clippings[1].Clip).Figures[0].StartPoint);
        }
    }
}
