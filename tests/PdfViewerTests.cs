/*
 * Tests a PDF reader and viewer at several levels. MakePdf writes a small two-page PDF by hand,
 * with an xref table of byte offsets, and either Import turns it straight into a RadFixedDocument
 * or ShowAndLoad loads it into a RadPdfViewer shown in a form and pumps messages until loading
 * ends. Tests on the result check page sizes, text boxes and paths, text search, rendered pixels,
 * paging, selection, scrolling and bookmarks. Lower-level tests feed content-stream operators
 * through Run to ContentStreamInterpreter and inspect the text and graphics state it leaves, and
 * one test writes clipping operators and reads them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.FormatProviders;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Search;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Content;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Xunit;

namespace Tests
{
    /// <summary>The PDF viewer: content-stream operators on a graphics state, the document read from a file, find.</summary>
    public class PdfViewerTests
    {
        /// <summary>
        /// The font size is set before Execute because TJ adjustments are thousandths of it; it
        /// defaults to 1, and a fresh context is used when none is given.
        /// </summary>
        private static ContentStreamInterpreter Run(string content, PdfContentImportContext context = null, double fontSize = 1)
        {
            var interpreter = new ContentStreamInterpreter(new PostScriptReader(content));
            interpreter.TextState.FontSize = fontSize;
            interpreter.Execute(context ?? new PdfContentImportContext());
            return interpreter;
        }

        // Two pages in the standard Helvetica font: a 24-point line and a blue rectangle (or the drawing given), then a smaller page;
        // with bookmarks, an outline of two entries, "One" going to the first page and "Two" to 20 points below the second page's top.
        private static byte[] MakePdf(string drawing = "0 0 1 RG 4 w 72 500 200 50 re S", bool bookmarks = false)
        {
            // Each object's number is its index plus one, which the "n 0 R" references rely on:
            // object 3 is the 612 by 792 first page, object 4 the 300 by 400 second page and
            // object 5 the font.
            var objects = new List<string>
            {
                bookmarks ? "<< /Type /Catalog /Pages 2 0 R /Outlines 8 0 R >>" : "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 5 0 R >> >> /Contents 6 0 R >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 400] /Resources << /Font << /F1 5 0 R >> >> /Contents 7 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                Stream("BT /F1 24 Tf 72 700 Td (Hello PDF world) Tj ET " + drawing),
                Stream("BT /F1 12 Tf 50 300 Td (Second page text) Tj ET"),
            };
            if (bookmarks)
            {
                // Objects 8 to 10 exist only with bookmarks; on the 400-high second page, XYZ with
                // top 380 puts "Two" 20 points below the top, and Fit shows all of page 1.
                objects.Add("<< /Type /Outlines /First 9 0 R /Last 10 0 R /Count 2 >>");
                objects.Add("<< /Title (One) /Parent 8 0 R /Next 10 0 R /Dest [3 0 R /Fit] >>");
                objects.Add("<< /Title (Two) /Parent 8 0 R /Prev 9 0 R /Dest [4 0 R /XYZ 0 380 null] >>");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                // Each object's offset is its position in the string, which is also its byte
                // offset because the whole file is ASCII.
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }

            int xref = pdf.Length;
            // Object 0 is listed first as the free entry, then one 20-byte line per object with
            // its offset padded to ten digits; Size counts object 0 as well, so it is the object
            // count plus one.
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            // startxref gives the offset of the "xref" keyword, which was taken before that
            // keyword was appended.
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static string Stream(string content)
        {
            // Length is the character count, which equals the byte count for ASCII; the newline
            // before endstream is not counted.
            return "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream";
        }

        private static RadFixedDocument Import()
        {
            // AllAtOnce reads every page during Import; the unfilled-path test reads the same kind
            // of file OnDemand.
            return (RadFixedDocument)new PdfFormatProvider(new MemoryStream(MakePdf()), new FormatProviderSettings(Telerik.Windows.Documents.Fixed.FormatProviders.ReadingMode.AllAtOnce)).Import();
        }

        [Fact]
        public void ImportGivesPagesTextWithPlacesAndPaths()
        {
            RadFixedDocument document = Import();

            Assert.Equal(new[] { 612.0, 300.0 }, document.Pages.Select(p => p.ActualWidth));
            Assert.Equal(new[] { 792.0, 400.0 }, document.Pages.Select(p => p.ActualHeight));
            var text = document.Pages[0].InternalRadFixedPage.TextPage;
            Assert.Equal("Hello PDF world", text.Text);
            Assert.Equal("Second page text", document.Pages[1].InternalRadFixedPage.TextPage.Text);
            // The H starts at 72 on the baseline 700 up from the bottom (92 down from the top); its line is 24 high.
            Rect h = text.GetBox(0);
            Assert.Equal(72, h.Left, 1);
            // The box top is 19.2 points above the baseline at 92, so 72.8 from the page top.
            Assert.Equal(92 - 19.2, h.Top, 1);
            Assert.Equal(24, h.Height, 1);
            // Each glyph's box starts where the previous glyph's box ends.
            Assert.Equal(text.GetBox(1).Left, h.Right, 1);
            var content = document.Pages[0].InternalRadFixedPage.Content;
            // 13 equals the letters of "Hello PDF world" without its two spaces; the page's only
            // path is the rectangle, stroked blue 4 wide with no fill.
            Assert.Equal(13, content.OfType<GlyphOld>().Count());
            var path = content.OfType<Telerik.Windows.Documents.Fixed.Model.Internal.Path>().Single();
            Assert.Equal(new byte[] { 0, 0, 255 }, new[] { path.Stroke.R, path.Stroke.G, path.Stroke.B });
            Assert.Null(path.Fill);
            Assert.Equal(4, path.StrokeThickness);
        }

        [Fact]
        public void FindMovesThroughThePagesAndSelectsWhatItFinds()
        {
            RadFixedDocument document = Import();
            var search = document.InternalDocument.TextSearch;

            // "page" occurs only on page 2, at index 7 of "Second page text", and finding it
            // selects it.
            SearchResult first = search.Find("page", TextSearchOptions.Default);
            Assert.Equal(2, first.Range.StartPosition.Page.PageNo);
            Assert.Equal(7, first.Range.StartPosition.Index);
            Assert.Equal("page", document.Selection.GetSelectedText());
            // The next search starts after the found text and comes round to the first page.
            SearchResult next = search.Find("e", TextSearchOptions.Default);
            // The found "page" ends at index 11, so the next "e" is the one in "text" at 13; no
            // "e" follows on page 2, so the search after that wraps round to page 1.
            Assert.Equal(2, next.Range.StartPosition.Page.PageNo);
            Assert.Equal(13, next.Range.StartPosition.Index);
            Assert.Equal(1, search.Find("e", TextSearchOptions.Default).Range.StartPosition.Page.PageNo);
            // The default options ignore case, so "pdf" finds "PDF"; the two option sets below
            // make "HELLO" and the partial word "worl" come back as NotFound.
            Assert.Equal("PDF", search.FindPrevious("pdf", TextSearchOptions.Default).Result);
            Assert.Same(SearchResult.NotFound, search.Find("HELLO", new TextSearchOptions(true, false)));
            Assert.Same(SearchResult.NotFound, search.Find("worl", new TextSearchOptions(false, true)));
        }

        [Fact]
        public void ViewerDrawsTheTextAndTheRectangleWhereThePageHasThem()
        {
            var viewer = new RadPdfViewerElement();
            viewer.Document = Import();
            // Page 1 exported at scale 1 gives one pixel per point, 612 by 792.
            using (Bitmap page = viewer.ExportPage(1, 1.0, true, ImageFormat.Png))
            {
                Assert.Equal(new System.Drawing.Size(612, 792), page.Size);
                Func<int, int, int, int, Func<Color, bool>, int> count = (x0, y0, x1, y1, test) =>
                    Enumerable.Range(x0, x1 - x0).SelectMany(x => Enumerable.Range(y0, y1 - y0).Select(y => page.GetPixel(x, y))).Count(test);
                Func<Color, bool> dark = c => c.R < 100 && c.G < 100 && c.B < 100;
                // Rows count down from the top, so the baseline at 700 lies at y 92 and the band
                // from 72 to 94 holds the glyphs.
                Assert.True(count(72, 72, 260, 94, dark) > 200, "the line of text is drawn on its baseline");
                // The band from 100 to 280 reaches into the rectangle, but its blue edges fail the
                // dark test, so nothing in it is dark.
                Assert.Equal(0, count(72, 100, 260, 280, dark));
                // The rectangle at (72, 500), 200 by 50, runs from x 72 to 272 and from y 242 to
                // 292 down from the top; S only strokes it, so the point near its centre stays
                // white.
                Assert.True(count(70, 240, 275, 296, c => c.B > 200 && c.R < 80) > 100, "the blue rectangle's edges");
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(170, 267).ToArgb());
            }
        }

        [Fact]
        public void ViewerDrawsAnUnfilledPathAsItsOutlineAndAnUnstrokedOneAsItsFill()
        {
            // No colour is set, so both take the initial black.
            var viewer = new RadPdfViewerElement();
            // The stroked rectangle spans y 242 to 292 down from the top, and the filled one, 72
            // 300 200 50, spans y 442 to 492.
            viewer.Document = (RadFixedDocument)new PdfFormatProvider(new MemoryStream(MakePdf("4 w 72 500 200 50 re S 72 300 200 50 re f")), new FormatProviderSettings(Telerik.Windows.Documents.Fixed.FormatProviders.ReadingMode.OnDemand)).Import();
            using (Bitmap page = viewer.ExportPage(1, 1.0, true, ImageFormat.Png))
            {
                Func<int, int, bool> dark = (x, y) => page.GetPixel(x, y).GetBrightness() < 0.3;
                // (172, 242) lies on the top edge and (72, 267) on the left edge; (172, 467) is
                // inside the fill and (172, 440) is just above it.
                Assert.True(dark(172, 242) && dark(72, 267), "the outline of the stroked rectangle");
                Assert.False(dark(172, 267), "inside the stroked rectangle");
                Assert.True(dark(172, 467), "inside the filled rectangle");
                Assert.False(dark(172, 440), "no outline round the filled rectangle");
            }
        }

        /// <summary>Shows the viewer in the form and loads the file into it, waiting until it is loaded.</summary>
        private static RadPdfViewer ShowAndLoad(System.Windows.Forms.Form form, byte[] pdf)
        {
            var viewer = new RadPdfViewer { Dock = System.Windows.Forms.DockStyle.Fill };
            form.Controls.Add(viewer);
            form.Show();
            bool loaded = false;
            // The handler is attached before LoadDocument, so the event is caught even if the call
            // raises it.
            viewer.DocumentLoaded += (sender, e) => loaded = true;
            viewer.LoadDocument(new MemoryStream(pdf));
            // Pumps messages every 10 ms until DocumentLoaded fires or 30 s pass; the viewer is
            // returned either way, so a load that never finishes shows up in the caller's asserts.
            for (DateTime until = DateTime.Now.AddSeconds(30); !loaded && DateTime.Now < until; System.Threading.Thread.Sleep(10))
            {
                System.Windows.Forms.Application.DoEvents();
            }

            return viewer;
        }

        [Fact]
        public void SignatureDialogsOpenAndShowTheirFields()
        {
            var viewer = new RadPdfViewerElement { Document = Import() };
            // A new field named Sig1 that holds no signature.
            var field = new Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField("Sig1");
            using (var validation = new SignatureValidationDialog(viewer, field))
            using (var sign = new SignSignatureDialog(viewer, field))
            {
                validation.Show();
                sign.Show();
                // The field has no signature, so its validity is unknown.
                Assert.StartsWith("Signature validity is Unknown.", validation.Controls.OfType<RadLabel>().Single().Text);
                Assert.Equal(new[] { "Enter a password", "Select a PFX certificate" }, sign.Controls.OfType<RadTextBox>().Select(t => t.NullText));
                Assert.Equal(new[] { "Select", "Sign", "Close" }, sign.Controls.OfType<RadButton>().Select(b => b.Text));
            }
        }

        [Fact]
        public void ViewerLoadsAFileGoesToAPageAndFindsText()
        {
            // Lower than the second page, so that page can come to the top.
            using (var form = new System.Windows.Forms.Form { Width = 700, Height = 380 })
            {
                RadPdfViewer viewer = ShowAndLoad(form, MakePdf());
                RadPdfViewerElement element = viewer.PdfViewerElement;
                Assert.Equal(2, viewer.Document.Pages.Count);
                Assert.Equal(1, element.CurrentPage.PageNo);
                element.GoToPage(2);
                Assert.Equal(2, element.CurrentPage.PageNo);
                // From page 2, PageUp brings page 1 back as the current page.
                element.PageUp();
                Assert.Equal(1, element.CurrentPage.PageNo);
                // A drag in text selection mode over the first word of the first line selects it.
                element.Mode = FixedDocumentViewerMode.TextSelection;
                // Page points become control pixels through the page's bounding rectangle and the
                // scale factor; y counts down from the page top, so 85 and 86 fall inside the
                // 24-point line above its baseline at 92.
                float scale = element.ScaleFactor;
                System.Drawing.Rectangle page = element.GetElement(viewer.Document.Pages[0]).ControlBoundingRectangle;
                Func<double, double, System.Drawing.Point> at = (x, y) => new System.Drawing.Point(page.X + (int)(x * scale), page.Y + (int)(y * scale));
                var mouse = element.MouseHandlersController;
                // A press, two moves and a release go through the same handlers as a mouse drag;
                // from x 73 to 128 the drag covers "Hello".
                mouse.RegisterMouseLeftButtonDown(false, false, at(73, 85), Telerik.WinControls.PdfViewer.MouseHandlers.SourceType.Mouse);
                mouse.RegisterMouseMove(at(100, 86));
                mouse.RegisterMouseMove(at(128, 86));
                mouse.RegisterMouseLeftButtonUp(Telerik.WinControls.PdfViewer.MouseHandlers.SourceType.Mouse);
                Assert.Equal("Hello", element.GetSelectedText());

                // Find goes to page 2 and selects the match there.
                SearchResult found = element.Find("text");
                Assert.Equal(2, found.Range.StartPosition.Page.PageNo);
                Assert.Equal("text", element.GetSelectedText());
                Assert.Equal(2, element.CurrentPage.PageNo);
            }
        }

        [Fact]
        public void PageWiderThanTheViewKeepsItsWidthWhenScrolled()
        {
            using (var form = new System.Windows.Forms.Form { Width = 500, Height = 380 })
            {
                RadPdfViewer viewer = ShowAndLoad(form, MakePdf());
                RadPdfViewerElement element = viewer.PdfViewerElement;
                // The DoEvents call after the scroll lets the page be laid out again before its
                // bounds are read.
                element.HScrollBar.Value = 100;
                System.Windows.Forms.Application.DoEvents();
                // The 612-point first page is wider than the view: scrolled by 100, it still reaches past the view's right edge.
                System.Drawing.RectangleF page = element.GetElement(viewer.Document.Pages[0]).Bounds;
                Assert.Equal(-100, page.X);
                // The width stays 612 points times the scale, unchanged by the scroll.
                Assert.Equal(612 * element.ScaleFactor, page.Width);
            }
        }

        [Fact]
        public void BookmarksPaneListsTheOutlineAndGoesToTheChosenPage()
        {
            using (var form = new System.Windows.Forms.Form { Width = 700, Height = 380 })
            {
                RadPdfViewer viewer = ShowAndLoad(form, MakePdf(bookmarks: true));
                viewer.ShowBookmarks();
                // DoEvents lets the pane lay out before its tree is measured.
                System.Windows.Forms.Application.DoEvents();

                RadTreeView tree = viewer.ContainerElement.BookmarksTree;
                Assert.Equal(new[] { "One", "Two" }, tree.Nodes.Select(n => n.Text).ToArray());
                Assert.True(tree.Visible && tree.Height > 200, "the tree fills the pane under its header, not " + tree.Size);
                // Choosing "Two" goes to page 2.
                tree.SelectedNode = tree.Nodes[1];
                Assert.Equal(2, viewer.PdfViewerElement.CurrentPage.PageNo);
            }
        }

        [Fact]
        public void BookmarkPutsItsPlaceAtTheViewsTopAtAnyViewerHeight()
        {
            using (var form = new System.Windows.Forms.Form { Width = 700, Height = 380 })
            {
                RadPdfViewer viewer = ShowAndLoad(form, MakePdf(bookmarks: true));
                viewer.ShowBookmarks();
                RadTreeView tree = viewer.ContainerElement.BookmarksTree;
                RadPdfViewerElement element = viewer.PdfViewerElement;
                // At both heights the view is shorter than the 400-point second page; the form is
                // resized and laid out before each navigation.
                foreach (int height in new[] { 380, 300 })
                {
                    form.Height = height;
                    System.Windows.Forms.Application.DoEvents();
                    // Choosing "One" first makes "Two" a new selection on each pass, so the jump
                    // to it is made at every height.
                    tree.SelectedNode = tree.Nodes[0];
                    tree.SelectedNode = tree.Nodes[1];
                    System.Windows.Forms.Application.DoEvents();
                    // The view's top, in points down from the top of page 2, is the entry's place, 20 points.
                    double top = (element.ViewElement.ControlBoundingRectangle.Y - element.GetElement(viewer.Document.Pages[1]).ControlBoundingRectangle.Y) / element.ScaleFactor;
                    // Up to 3 points of slack absorb rounding to whole pixels.
                    Assert.True(Math.Abs(top - 20) <= 3, "at height " + height + " the view's top is at " + top);
                }
            }
        }

        [Fact]
        public void PathOperatorsBuildFigures()
        {
            // The first m has no segments and yields no figure; l and c extend the figure from
            // (10, 20), h closes it, and re adds a second closed figure.
            var interpreter = Run("0 0 m 10 20 m 30 20 l 30 40 50 60 70 80 c h 5 5 100 50 re");
            var figures = interpreter.CalculateGeometry().Figures;

            Assert.Equal(2, figures.Count);
            Assert.Equal(new Point(10, 20), figures[0].StartPoint);
            Assert.True(figures[0].IsClosed);
            Assert.Equal(new Point(30, 20), ((LineSegment)figures[0].Segments[0]).Point);
            var curve = (BezierSegment)figures[0].Segments[1];
            Assert.Equal(new[] { new Point(30, 40), new Point(50, 60), new Point(70, 80) }, new[] { curve.Point1, curve.Point2, curve.Point3 });
            Assert.Equal(new Point(5, 5), figures[1].StartPoint);
            // The rectangle from (5, 5), 100 wide and 50 high, goes round through (105, 5), (105,
            // 55) and (5, 55).
            Assert.Equal(new[] { new Point(105, 5), new Point(105, 55), new Point(5, 55) }, figures[1].Segments.Cast<LineSegment>().Select(s => s.Point));
            Assert.True(figures[1].IsClosed);
        }

        [Fact]
        public void TextOperatorsMoveTheTextMatrix()
        {
            // Tm puts both matrices at (72, 700); T* with leading 14 moves to (72, 686), Td 10 -20
            // to (82, 666), and TD 5 -30 sets the leading to 30 and moves to (87, 636); " sets
            // word spacing 2 and character spacing 1, then moves down 30 to (87, 606) before
            // showing (x).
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
            // 250 thousandths of the 12-point size is 3, so B starts at 100 - 3 = 97; the hex
            // string reads back as "B".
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
            // Parses the dictionary from PostScript text and registers it as G1 so that "/G1 gs"
            // finds it; its LW and CA values give the line width 4 and stroke alpha 0.5 asserted
            // below.
            new PostScriptReader("<< /LW 4 /CA 0.5 >>").TryRead(out dictionary, out keyword);
            context.ExtGStates["G1"] = (PdfDictionary)dictionary;
            // W* followed by n adds an even-odd clip and paints nothing; BMC opens a marked
            // section that EMC closes, and B both fills and strokes the line inside it.
            var interpreter = Run("3 M [2 1] 0.5 d /G1 gs 0 0 m 10 0 l 10 10 l W* n /Tag BMC 1 1 m 5 5 l B EMC", context);
            var state = interpreter.GraphicState;

            Assert.Equal(3, state.MiterLimit);
            Assert.Equal(new[] { 2.0, 1.0 }, state.StrokeDashArray);
            Assert.Equal(0.5, state.StrokeDashOffset);
            Assert.Equal(4, state.StrokeThickness);
            Assert.Equal(0.5, state.StrokeAlpha);
            Assert.Equal(FillRule.EvenOdd, state.Clippings.Single().FillRule);
            Assert.Single(((PathGeometry)state.Clippings[0].Clip).Figures);
            // EMC has closed the section that BMC opened, so no marker is left current.
            Assert.Null(context.CurrentMarker);
            var path = (Telerik.Windows.Documents.Fixed.Model.Internal.Path)context.Content.Single();
            Assert.True(path.IsFilled && path.IsStroked);
            Assert.Single(path.Data.Figures);
            // Painting with B clears the current path, so no figures are left to build.
            Assert.Empty(interpreter.CalculateGeometry().Figures);
        }

        [Fact]
        public void UnknownOperatorsDropTheirOperandsAndMissingOperandsFail()
        {
            // zz is not an operator, so its three operands are dropped and m takes 4 5.
            Assert.Equal(new Point(4, 5), Run("1 2 3 zz 4 5 m 6 7 l").CalculateGeometry().Figures.Single().StartPoint);
            // m with one operand throws InvalidOperationException, and strings in place of numbers
            // throw NotSupportedException.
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
            // The Bezier segment's first two control points stay at (0, 0), so it is written as "0
            // 0 0 0 3 4 c".
            figure.Segments.AddBezierSegment().Point3 = new Point(3, 4);
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            new ClippingGeometryEvenOddWriter().Write(writer, context, geometry);
            string text = Encoding.ASCII.GetString(stream.ToArray());

            Assert.Equal("5 5 100 50 re\nW\nn\n1 2 m\n0 0 0 0 3 4 c\nh\nW*\nn\n", text);
            // Reading the text back through Run gives one clipping for each W or W*, in the order
            // they were written.
            var clippings = Run(text).GraphicState.Clippings;
            Assert.Equal(new[] { FillRule.Nonzero, FillRule.EvenOdd }, clippings.Select(c => c.FillRule).ToArray());
            Assert.Equal(new Point(1, 2), ((PathGeometry)clippings[1].Clip).Figures[0].StartPoint);
        }
    }
}
