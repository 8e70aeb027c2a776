// Part of the stand-in for the UI library's PDF document model: turns PdfPig's pages into pages, content, text and bookmarks, and loads a page's content when it is used.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Image = Telerik.Windows.Documents.Fixed.Model.Internal.Image;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Fixed.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Graphics;
using UglyToad.PdfPig.Graphics.Colors;
using UglyToad.PdfPig.Outline;
using Shapes = Telerik.Windows.Documents.Core.Shapes;
using Color = Telerik.Windows.Documents.Core.Imaging.Color;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;
using WPoint = System.Windows.Point;
using WRect = System.Windows.Rect;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    // The text of every page is read at once, for search and selection. The drawn content is read
    // with it, or, on demand, when a page is first used; on demand it is dropped when no longer used.
    internal class PdfPageImporter : IPageContentLoader
    {
        private const float EmSize = 100;
        private static readonly Dictionary<string, List<Shapes.PathFigure>> Outlines = new Dictionary<string, List<Shapes.PathFigure>>();
        private readonly PdfDocument pdf;
        private readonly bool onDemand;

        public PdfPageImporter(PdfDocument pdf, bool onDemand)
        {
            this.pdf = pdf;
            this.onDemand = onDemand;
        }

        public void LoadPageContent(RadFixedPage page)
        {
            if (this.pdf != null && this.onDemand && page.InternalRadFixedPage.Content.Count == 0)
            {
                LoadContent(this.pdf.GetPage(page.PageNo), page.InternalRadFixedPage);
            }
        }

        public void UnloadPageContent(RadFixedPage page)
        {
            if (this.onDemand)
            {
                page.InternalRadFixedPage.Content.Clear();
            }
        }

        /// <summary>
        /// Each page is read here through PdfPig's document, unlike the library, which reads the
        /// file with its own parser.
        /// </summary>
        public void Import(RadFixedDocument document)
        {
            for (int number = 1; number <= this.pdf.NumberOfPages; number++)
            {
                Page source = this.pdf.GetPage(number);
                var page = new RadFixedPage(document, number, source.Width, source.Height);
                ReadText(source, page.InternalRadFixedPage);
                if (!this.onDemand)
                {
                    LoadContent(source, page.InternalRadFixedPage);
                }

                foreach (Hyperlink link in source.GetHyperlinks())
                {
                    Uri uri;
                    if (Uri.TryCreate(link.Uri ?? string.Empty, UriKind.Absolute, out uri))
                    {
                        page.InternalRadFixedPage.Annotations.Add(new Link(ToRect(link.Bounds), new UriAction(uri), null));
                    }
                }

                document.Pages.Add(page);
            }

            Bookmarks bookmarks;
            if (this.pdf.TryGetBookmarks(out bookmarks))
            {
                AddBookmarks(document, bookmarks.Roots, document.Bookmarks);
            }
        }

        private static void AddBookmarks(RadFixedDocument document, IEnumerable<BookmarkNode> nodes, BookmarksCollection target)
        {
            foreach (BookmarkNode node in nodes)
            {
                var documentNode = node as DocumentBookmarkNode;
                Destination destination = null;
                if (documentNode != null && documentNode.PageNumber >= 1 && documentNode.PageNumber <= document.Pages.Count)
                {
                    var coordinates = documentNode.Destination.Coordinates;
                    destination = new Destination(document.Pages[documentNode.PageNumber - 1], coordinates.Left, coordinates.Top);
                }

                var item = new BookmarkItem(node.Title, destination);
                target.Add(item);
                AddBookmarks(document, node.Children, item.Children);
            }
        }

        private static void LoadContent(Page source, RadFixedPageInternal page)
        {
            ReadPaths(source, page);
            ReadImages(source, page);
            foreach (Letter letter in source.Letters)
            {
                if (!string.IsNullOrWhiteSpace(letter.Value))
                {
                    page.Content.Add(MakeGlyph(letter, letter.PointSize > 0 ? letter.PointSize : letter.FontSize));
                }
            }
        }

        private static void ReadPaths(Page source, RadFixedPageInternal page)
        {
            foreach (PdfPath pdfPath in source.Paths)
            {
                // Clipping paths are skipped, so no clip limits what the later content shows,
                // unlike the library's import, which keeps a page's clips and applies them to its
                // content.
                if (pdfPath.IsClipping || (!pdfPath.IsFilled && !pdfPath.IsStroked))
                {
                    continue;
                }

                var path = new Path
                {
                    Fill = pdfPath.IsFilled ? ToColor(pdfPath.FillColor) : null,
                    Stroke = pdfPath.IsStroked ? ToColor(pdfPath.StrokeColor) : null,
                    IsFilled = pdfPath.IsFilled,
                    IsStroked = pdfPath.IsStroked,
                    StrokeThickness = Math.Max(pdfPath.LineWidth, 0.1),
                };
                path.Data.IsEvenOdd = pdfPath.FillingRule == FillingRule.EvenOdd;
                foreach (PdfSubpath subpath in pdfPath)
                {
                    Shapes.PathFigure figure = null;
                    foreach (PdfSubpath.IPathCommand command in subpath.Commands)
                    {
                        var move = command as PdfSubpath.Move;
                        var line = command as PdfSubpath.Line;
                        var cubic = command as PdfSubpath.CubicBezierCurve;
                        var quadratic = command as PdfSubpath.QuadraticBezierCurve;
                        if (move != null)
                        {
                            figure = AddFigure(path, ToPoint(move.Location));
                        }
                        else if (line != null)
                        {
                            figure = figure ?? AddFigure(path, ToPoint(line.From));
                            figure.Segments.Add(new Shapes.LineSegment { Point = ToPoint(line.To) });
                        }
                        else if (cubic != null)
                        {
                            figure = figure ?? AddFigure(path, ToPoint(cubic.StartPoint));
                            figure.Segments.Add(new Shapes.BezierSegment { Point1 = ToPoint(cubic.FirstControlPoint), Point2 = ToPoint(cubic.SecondControlPoint), Point3 = ToPoint(cubic.EndPoint) });
                        }
                        else if (quadratic != null)
                        {
                            figure = figure ?? AddFigure(path, ToPoint(quadratic.StartPoint));
                            figure.Segments.Add(new Shapes.QuadraticBezierSegment { Point1 = ToPoint(quadratic.ControlPoint), Point2 = ToPoint(quadratic.EndPoint) });
                        }
                        else if (command is PdfSubpath.Close && figure != null)
                        {
                            figure.IsClosed = true;
                        }
                    }
                }

                page.Content.Add(path);
            }
        }

        private static Shapes.PathFigure AddFigure(Path path, WPoint start)
        {
            var figure = new Shapes.PathFigure { StartPoint = start };
            path.Data.Figures.Add(figure);
            return figure;
        }

        // Images go to the unit square, top row first, which their matrix takes to their bounds.
        private static void ReadImages(Page source, RadFixedPageInternal page)
        {
            int index = 0;
            foreach (IPdfImage pdfImage in source.GetImages())
            {
                byte[] bytes;
                if (!pdfImage.TryGetPng(out bytes))
                {
                    bytes = pdfImage.RawBytes.ToArray();
                }

                PdfRectangle bounds = pdfImage.Bounds;
                var key = new ResourceKey("page" + source.Number + "image" + index++);
                var imageSource = new JpegImageSource(pdfImage.WidthInSamples, pdfImage.HeightInSamples, bytes);
                page.Content.Add(new Image(key, imageSource, new Matrix(bounds.Width, 0, 0, -bounds.Height, bounds.Left, bounds.Top)));
            }
        }

        private static void ReadText(Page source, RadFixedPageInternal page)
        {
            var text = new TextPage(page);
            Letter previous = null;
            foreach (Letter letter in source.Letters)
            {
                if (string.IsNullOrEmpty(letter.Value))
                {
                    continue;
                }

                double size = letter.PointSize > 0 ? letter.PointSize : letter.FontSize;
                // From where the character starts on its baseline to where the next one starts, as high as a line of its size.
                double baseline = source.Height - letter.StartBaseLine.Y;
                var box = new WRect(letter.StartBaseLine.X, baseline - size * 0.8, Math.Max(0, letter.EndBaseLine.X - letter.StartBaseLine.X), size);
                if (previous != null)
                {
                    double lineShift = Math.Abs(letter.StartBaseLine.Y - previous.StartBaseLine.Y);
                    double gap = letter.StartBaseLine.X - previous.EndBaseLine.X;
                    if (lineShift > size / 2 || gap < -size)
                    {
                        text.Add('\n', new WRect(previous.EndBaseLine.X, source.Height - previous.EndBaseLine.Y - size, 0, size));
                    }
                    else if (gap > size * 0.15 && letter.Value != " " && previous.Value != " ")
                    {
                        text.Add(' ', new WRect(previous.EndBaseLine.X, box.Top, gap, box.Height));
                    }
                }

                string value = letter.Value;
                for (int i = 0; i < value.Length; i++)
                {
                    text.Add(value[i], new WRect(box.Left + box.Width * i / value.Length, box.Top, box.Width / value.Length, box.Height));
                }

                previous = letter;
            }

            page.TextPage = text;
        }

        // The outline comes from a system font of the same kind; it is drawn at the character's
        // own place and size, so the layout of the page stays the file's.
        private static GlyphOld MakeGlyph(Letter letter, double size)
        {
            string name = letter.FontName ?? string.Empty;
            var style = System.Drawing.FontStyle.Regular;
            if (name.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                style |= System.Drawing.FontStyle.Bold;
            }

            if (name.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                style |= System.Drawing.FontStyle.Italic;
            }

            // The glyph's shape comes from one of three generic system families, chosen by words
            // in the font name, and not from the font the file embeds, which the library loads and
            // draws with.
            FontFamily family = GetFamily(name);
            string key = family.Name + "|" + style;
            double dx = letter.EndBaseLine.X - letter.StartBaseLine.X, dy = letter.EndBaseLine.Y - letter.StartBaseLine.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            double ux = length > 0 ? dx / length : 1, uy = length > 0 ? dy / length : 0;
            IColor color = letter.FillColor ?? letter.Color;
            return new GlyphOld
            {
                Key = new ResourceKey(key),
                GlyphId = letter.Value[0],
                Text = letter.Value,
                Outlines = GetOutline(key, family, style, letter.Value),
                TransformMatrix = new Matrix(size * ux, size * uy, size * uy, -size * ux, letter.StartBaseLine.X, letter.StartBaseLine.Y),
                Fill = ToColor(color),
                IsFilled = true,
            };
        }

        private static FontFamily GetFamily(string fontName)
        {
            string name = fontName.ToLowerInvariant();
            if (name.Contains("mono") || name.Contains("courier"))
            {
                return FontFamily.GenericMonospace;
            }

            if (name.Contains("sans") || name.Contains("arial") || name.Contains("helvetica") || name.Contains("verdana") || name.Contains("calibri"))
            {
                return FontFamily.GenericSansSerif;
            }

            return FontFamily.GenericSerif;
        }

        // In hundredths of the font size, y going down, with the baseline 100 above the origin:
        // the renderer scales by 0.01 and moves down by 1, which puts the baseline at 0.
        private static List<Shapes.PathFigure> GetOutline(string key, FontFamily family, System.Drawing.FontStyle style, string value)
        {
            lock (Outlines)
            {
                List<Shapes.PathFigure> figures;
                if (Outlines.TryGetValue(key + "|" + value, out figures))
                {
                    return figures;
                }

                figures = new List<Shapes.PathFigure>();
                if (!family.IsStyleAvailable(style))
                {
                    style = System.Drawing.FontStyle.Regular;
                }

                float ascent = EmSize * family.GetCellAscent(style) / family.GetEmHeight(style);
                using (var path = new GraphicsPath())
                {
                    path.AddString(value, family, (int)style, EmSize, new PointF(0, 0), StringFormat.GenericTypographic);
                    if (path.PointCount > 0)
                    {
                        PointF[] points = path.PathPoints;
                        byte[] types = path.PathTypes;
                        Shapes.PathFigure figure = null;
                        for (int i = 0; i < points.Length; i++)
                        {
                            var point = new WPoint(points[i].X, points[i].Y - ascent - EmSize);
                            int type = types[i] & 0x07;
                            if (type == 0)
                            {
                                figure = new Shapes.PathFigure { StartPoint = point };
                                figures.Add(figure);
                            }
                            else if (type == 3 && i + 2 < points.Length)
                            {
                                figure.Segments.Add(new Shapes.BezierSegment { Point1 = point, Point2 = new WPoint(points[i + 1].X, points[i + 1].Y - ascent - EmSize), Point3 = new WPoint(points[i + 2].X, points[i + 2].Y - ascent - EmSize) });
                                i += 2;
                            }
                            else
                            {
                                figure.Segments.Add(new Shapes.LineSegment { Point = point });
                            }

                            if ((types[i] & 0x80) != 0)
                            {
                                figure.IsClosed = true;
                            }
                        }
                    }
                }

                Outlines[key + "|" + value] = figures;
                return figures;
            }
        }

        // PdfPig gives no colour where the page never set one: the initial colour, black.
        private static Color ToColor(IColor color)
        {
            if (color == null)
            {
                return new Color(255, 0, 0, 0);
            }

            var rgb = color.ToRGBValues();
            return new Color(255, (byte)(rgb.r * 255), (byte)(rgb.g * 255), (byte)(rgb.b * 255));
        }

        private static WPoint ToPoint(PdfPoint point)
        {
            return new WPoint(point.X, point.Y);
        }

        private static WRect ToRect(PdfRectangle rectangle)
        {
            return new WRect(rectangle.Left, rectangle.Bottom, rectangle.Width, rectangle.Height);
        }
    }
}
