// Stands in for Aspose.Cells (paid, not used): saving a workbook as CSV (first sheet), HTML (all
// sheets as tables) or PDF (all sheets as tables of wrapped cells, drawn with PDFsharp).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Cells
{
    internal static class Export
    {
        /// <summary>The sheet's text as rows of cells, from A1 to the last used cell.</summary>
        static List<string[]> Grid(Worksheet ws)
        {
            // Only each cell's text is carried over; fonts, fills, borders, merged cells and
            // column widths are dropped.
            var cells = ws.Cells.All().Where(c => c.Value != null).ToList();
            int cols = cells.Count == 0 ? 0 : cells.Max(c => c.Column) + 1;
            var rows = new List<string[]>();
            foreach (var c in cells)
            {
                while (rows.Count <= c.Row) rows.Add(new string[cols]);
                rows[c.Row][c.Column] = c.StringValue;
            }
            return rows;
        }

        internal static void Csv(Workbook wb, Stream stream, TxtSaveOptions o)
        {
            var w = new StreamWriter(stream, o.Encoding);
            string sep = o.Separator.ToString();
            foreach (var row in wb.Worksheets.Count == 0 ? new List<string[]>() : Grid(wb.Worksheets[0]))
                w.Write(string.Join(sep, row.Select(v => v == null ? "" :
                    v.Contains(sep) || v.Contains("\"") || v.Contains("\n") || v.Contains("\r") ? "\"" + v.Replace("\"", "\"\"") + "\"" : v)) + "\r\n");
            w.Flush();
        }

        /// <summary>
        /// Tables come without styles or column widths, unlike Aspose.Cells' HTML output, which
        /// carries the sheet's formatting.
        /// </summary>
        internal static void Html(Workbook wb, Stream stream)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"></head><body>\r\n");
            foreach (var ws in wb.Worksheets)
            {
                sb.Append("<h2>" + WebUtility.HtmlEncode(ws.Name) + "</h2>\r\n<table border=\"1\">\r\n");
                foreach (var row in Grid(ws))
                    sb.Append("<tr>" + string.Concat(row.Select(v => "<td>" + WebUtility.HtmlEncode(v ?? "") + "</td>")) + "</tr>\r\n");
                sb.Append("</table>\r\n");
            }
            var bytes = Encoding.UTF8.GetBytes(sb.Append("</body></html>\r\n").ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Each sheet as a table: every column as wide as its widest value, on portrait pages when
        /// they fit and on landscape pages when not; where even those are too narrow, the widest columns
        /// share what is left and their values wrap within the cell over several lines.</summary>
        internal static void Pdf(Workbook wb, Stream stream)
        {
            // Cells are drawn in one 7-point face with no cell fonts, colors or borders, and the
            // orientation comes from the content width instead of the sheet's PageSetup, unlike
            // Aspose.Cells' PDF output, which follows both.
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FileFontResolver();
            var doc = new PdfDocument();
            var font = new XFont("Sans", 7);
            var measure = XGraphics.CreateMeasureContext(new XSize(1, 1), XGraphicsUnit.Point, XPageDirection.Downwards);
            const double margin = 36, pad = 3, line = 9;
            var a4 = PdfSharp.PageSizeConverter.ToSize(PdfSharp.PageSize.A4);
            foreach (var ws in wb.Worksheets)
            {
                var grid = Grid(ws);
                int cols = grid.Count == 0 ? 0 : grid[0].Length;
                var widths = Enumerable.Range(0, cols).Select(c => grid.Max(r => r[c] == null ? 0 :
                    r[c].Split('\n').Max(l => measure.MeasureString(l, font).Width)) + 2 * pad).ToArray();
                bool landscape = widths.Sum() > a4.Width - 2 * margin;
                double left = (landscape ? a4.Height : a4.Width) - 2 * margin;
                int wide = cols;
                foreach (double w in widths.OrderBy(w => w))
                {
                    if (w * wide > left) break;
                    left -= w;
                    wide--;
                }
                if (wide > 0) widths = widths.Select(w => Math.Min(w, left / wide)).ToArray();
                XGraphics g = null;
                double y = 0, bottom = 0;
                foreach (var row in grid)
                {
                    var cells = Enumerable.Range(0, cols).Select(c => row[c] == null ? new List<string>() : Wrap(measure, row[c], font, widths[c] - pad)).ToArray();
                    int lines = Math.Max(1, cells.Max(l => l.Count));
                    for (int first = 0; first < lines; )
                    {
                        if (g == null || y > margin && y + (lines - first) * line > bottom)
                        {
                            g?.Dispose();
                            var page = doc.AddPage();
                            if (landscape) page.Orientation = PdfSharp.PageOrientation.Landscape;
                            g = XGraphics.FromPdfPage(page);
                            y = margin;
                            bottom = page.Height.Point - margin;
                        }
                        int count = Math.Min(lines - first, Math.Max(1, (int)((bottom - y) / line)));
                        double x = margin;
                        for (int c = 0; c < cols; x += widths[c], c++)
                            for (int i = first; i < Math.Min(first + count, cells[c].Count); i++)
                                g.DrawString(cells[c][i], font, XBrushes.Black, new XRect(x + pad, y + (i - first) * line, widths[c] - pad, line), XStringFormats.TopLeft);
                        first += count;
                        y += count * line;
                    }
                    g.DrawLine(XPens.LightGray, margin, y, margin + widths.Sum(), y);
                }
                g?.Dispose();
                if (g == null) doc.AddPage();
            }
            if (doc.PageCount == 0) doc.AddPage();
            doc.Save(stream, false);
        }

        /// <summary>The value's lines as wide as width at most, broken after a space where there is one.</summary>
        static List<string> Wrap(XGraphics g, string value, XFont font, double width)
        {
            var lines = new List<string>();
            foreach (string part in value.Replace("\r\n", "\n").Split('\n'))
            {
                string rest = part;
                do
                {
                    int n = 1;
                    while (n < rest.Length && g.MeasureString(rest.Substring(0, n + 1), font).Width <= width) n++;
                    int space = n < rest.Length ? rest.LastIndexOf(' ', n) : -1;
                    if (space > 0) n = space + 1;
                    lines.Add(rest.Substring(0, Math.Min(n, rest.Length)).TrimEnd());
                    rest = rest.Substring(Math.Min(n, rest.Length));
                } while (rest != "");
            }
            return lines;
        }

        /// <summary>One TrueType face found on this machine serves every family the PDF asks for.</summary>
        class FileFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("Sans");

            public byte[] GetFont(string faceName)
            {
                var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
                var files = dirs.Where(d => d != "" && Directory.Exists(d)).SelectMany(d => Directory.GetFiles(d, "*.ttf", SearchOption.AllDirectories)).ToList();
                var file = files.FirstOrDefault(f => Path.GetFileName(f).Equals("arial.ttf", StringComparison.OrdinalIgnoreCase))
                    ?? files.FirstOrDefault(f => Path.GetFileName(f) == "DejaVuSans.ttf") ?? files.First();
                return File.ReadAllBytes(file);
            }
        }
    }
}
