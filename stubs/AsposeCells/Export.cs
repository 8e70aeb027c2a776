// Stands in for Aspose.Cells (paid, not used): saving a workbook as CSV (first sheet), HTML (all
// sheets as tables) or PDF (all sheets as plain text grids, drawn with PDFsharp).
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

        internal static void Pdf(Workbook wb, Stream stream)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FileFontResolver();
            var doc = new PdfDocument();
            var font = new XFont("Sans", 7);
            foreach (var ws in wb.Worksheets)
            {
                var grid = Grid(ws);
                int cols = grid.Count == 0 ? 0 : grid[0].Length;
                var widths = Enumerable.Range(0, cols).Select(c => Math.Min(40, grid.Max(r => r[c]?.Length ?? 0)) * 4.0 + 6).ToArray();
                XGraphics g = null;
                double y = 0, bottom = 0;
                foreach (var row in grid)
                {
                    if (g == null || y > bottom)
                    {
                        g?.Dispose();
                        var page = doc.AddPage();
                        page.Orientation = PdfSharp.PageOrientation.Landscape;
                        g = XGraphics.FromPdfPage(page);
                        y = 36;
                        bottom = page.Height.Point - 36;
                    }
                    double x = 36;
                    for (int c = 0; c < cols; x += widths[c], c++)
                        if (row[c] != null) g.DrawString(row[c].Length > 40 ? row[c].Substring(0, 40) : row[c], font, XBrushes.Black, x, y);
                    y += 10;
                }
                g?.Dispose();
                if (g == null) doc.AddPage();
            }
            if (doc.PageCount == 0) doc.AddPage();
            doc.Save(stream, false);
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
