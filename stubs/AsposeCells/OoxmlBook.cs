// Stands in for Aspose.Cells (paid, not used): xlsx, xlsm, xltx, xltm and xlam through
// DocumentFormat.OpenXml. Every read and write goes to the package itself, so parts nobody touches
// are saved as they were.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using Ep = DocumentFormat.OpenXml.ExtendedProperties;
using Cp = DocumentFormat.OpenXml.CustomProperties;
using X = DocumentFormat.OpenXml.Spreadsheet;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Aspose.Cells
{
    internal class OoxmlBook : Book
    {
        internal readonly SpreadsheetDocument doc;
        List<X.SharedStringItem> strings;
        WorkbookPart WB => doc.WorkbookPart;

        OoxmlBook(SpreadsheetDocument d) { doc = d; }

        internal static OoxmlBook Open(byte[] bytes)
        {
            var ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Position = 0;
            try
            {
                var d = SpreadsheetDocument.Open(ms, true);
                if (d.WorkbookPart?.Workbook?.Sheets == null) throw new InvalidDataException();
                return new OoxmlBook(d);
            }
            catch (Exception)
            {
                throw new CellsException(Workbook.Unsupported);
            }
        }

        internal static OoxmlBook New()
        {
            var d = SpreadsheetDocument.Create(new MemoryStream(), SpreadsheetDocumentType.Workbook);
            d.AddWorkbookPart().Workbook = new X.Workbook(new X.Sheets());
            d.WorkbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = new X.Stylesheet(
                new X.Fonts(new X.Font()),
                new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }), new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 })),
                new X.Borders(new X.Border()),
                new X.CellFormats(new X.CellFormat()));
            var b = new OoxmlBook(d);
            b.Add("Sheet1");
            return b;
        }

        internal override List<Worksheet> Sheets() =>
            WB.Workbook.Sheets.Elements<X.Sheet>().Where(s => WB.GetPartById(s.Id) is WorksheetPart)
                .Select(s => (Worksheet)new OoxmlSheet(this, s, (WorksheetPart)WB.GetPartById(s.Id))).ToList();

        internal override Worksheet Add(string name)
        {
            var wp = WB.AddNewPart<WorksheetPart>();
            wp.Worksheet = new X.Worksheet(new X.SheetData());
            var sheets = WB.Workbook.Sheets;
            uint id = sheets.Elements<X.Sheet>().Select(s => s.SheetId.Value).DefaultIfEmpty(0u).Max() + 1;
            var sheet = sheets.AppendChild(new X.Sheet { Name = name, SheetId = id, Id = WB.GetIdOfPart(wp) });
            return new OoxmlSheet(this, sheet, wp);
        }

        internal override void Clear()
        {
            foreach (var s in WB.Workbook.Sheets.Elements<X.Sheet>().ToList())
            {
                WB.DeletePart(s.Id);
                s.Remove();
            }
        }

        /// <summary>External link parts in the order formulas number them ([1], [2], ...).</summary>
        internal List<ExternalWorkbookPart> ExternalParts() =>
            WB.Workbook.ExternalReferences?.Elements<X.ExternalReference>().Select(r => (ExternalWorkbookPart)WB.GetPartById(r.Id)).ToList()
            ?? new List<ExternalWorkbookPart>();

        internal override ExternalLinkCollection Links()
        {
            var list = new ExternalLinkCollection();
            foreach (var ep in ExternalParts())
                if (ep.ExternalLink?.GetFirstChild<X.ExternalBook>()?.Id?.Value is string id)
                    list.Add(new ExternalLink(k => RelGet(ep, id), (k, v) => RelSet(ep, id, v)));
            return list;
        }

        internal override ExternalConnections.ExternalConnectionCollection Connections()
        {
            var list = new ExternalConnections.ExternalConnectionCollection();
            foreach (var c in WB.ConnectionsPart?.Connections?.Elements<X.Connection>() ?? Enumerable.Empty<X.Connection>())
            {
                Func<string, OpenXmlElement> host = k => k == "connection" || k == "command" ? c.GetFirstChild<X.DatabaseProperties>() : (OpenXmlElement)c;
                list.Add(new ExternalConnections.DBConnection(k => Attr(host(k), k), (k, v) => host(k).SetAttribute(new OpenXmlAttribute(k, "", v))));
            }
            return list;
        }

        internal override Properties.BuiltInDocumentPropertyCollection BuiltIn()
        {
            var p = doc.PackageProperties;
            return new Properties.BuiltInDocumentPropertyCollection(k =>
            {
                switch (k)
                {
                    case "Author": return p.Creator;
                    case "Comments": return p.Description;
                    case "Category": return p.Category;
                    case "Keywords": return p.Keywords;
                    case "LastSavedBy": return p.LastModifiedBy;
                    case "Subject": return p.Subject;
                    case "Title": return p.Title;
                    case "Company": return doc.ExtendedFilePropertiesPart?.Properties?.Company?.Text;
                    default: return doc.ExtendedFilePropertiesPart?.Properties?.Manager?.Text;
                }
            }, (k, v) =>
            {
                switch (k)
                {
                    case "Author": p.Creator = v; break;
                    case "Comments": p.Description = v; break;
                    case "Category": p.Category = v; break;
                    case "Keywords": p.Keywords = v; break;
                    case "LastSavedBy": p.LastModifiedBy = v; break;
                    case "Subject": p.Subject = v; break;
                    case "Title": p.Title = v; break;
                    default:
                        var part = doc.ExtendedFilePropertiesPart ?? doc.AddExtendedFilePropertiesPart();
                        var props = part.Properties ?? (part.Properties = new Ep.Properties());
                        if (k == "Company") props.Company = new Ep.Company(v); else props.Manager = new Ep.Manager(v);
                        break;
                }
            });
        }

        internal override Properties.CustomDocumentPropertyCollection Custom()
        {
            var list = new Properties.CustomDocumentPropertyCollection();
            foreach (var p in doc.CustomFilePropertiesPart?.Properties?.Elements<Cp.CustomDocumentProperty>() ?? Enumerable.Empty<Cp.CustomDocumentProperty>())
            {
                var v = p.FirstChild;
                if (v == null) continue;
                var type = v.LocalName == "lpwstr" || v.LocalName == "bstr" ? Properties.PropertyType.String
                    : v.LocalName == "bool" ? Properties.PropertyType.Boolean
                    : v.LocalName == "filetime" ? Properties.PropertyType.DateTime
                    : v.LocalName.StartsWith("r") || v.LocalName == "decimal" ? Properties.PropertyType.Double
                    : v.LocalName.StartsWith("i") || v.LocalName.StartsWith("ui") ? Properties.PropertyType.Number
                    : Properties.PropertyType.Blob;
                list.Add(new Properties.DocumentProperty(p.Name, type, k => v.InnerText, (k, s) => ((OpenXmlLeafTextElement)v).Text = s));
            }
            return list;
        }

        internal override Vba.VbaProject Vba() => ReadVba(WB.VbaProjectPart?.GetStream());

        internal override byte[] Write(SaveFormat format)
        {
            SpreadsheetDocumentType type;
            switch (format)
            {
                case SaveFormat.Xlsx: type = SpreadsheetDocumentType.Workbook; break;
                case SaveFormat.Xlsm: type = SpreadsheetDocumentType.MacroEnabledWorkbook; break;
                case SaveFormat.Xltx: type = SpreadsheetDocumentType.Template; break;
                case SaveFormat.Xltm: type = SpreadsheetDocumentType.MacroEnabledTemplate; break;
                case SaveFormat.Xlam: type = SpreadsheetDocumentType.AddIn; break;
                // Any SaveFormat other than the five OOXML ones throws CellsException here, while
                // Aspose.Cells can also save formats such as xls, csv and pdf.
                default: throw new CellsException(Workbook.Unsupported);
            }
            var ms = new MemoryStream();
            using (var copy = (SpreadsheetDocument)doc.Clone(ms, true))
                if (copy.DocumentType != type) copy.ChangeDocumentType(type);
            return ms.ToArray();
        }

        internal string SharedString(int index)
        {
            strings = strings ?? WB.SharedStringTablePart.SharedStringTable.Elements<X.SharedStringItem>().ToList();
            var item = strings[index];
            return item.Text?.Text ?? string.Concat(item.Elements<X.Run>().Select(r => r.Text?.Text));
        }

        /// <summary>A changed formula leaves cached results stale: Excel recalculates on open.</summary>
        internal void Recalculate()
        {
            var w = WB.Workbook;
            if (w.CalculationProperties == null) w.CalculationProperties = new X.CalculationProperties();
            w.CalculationProperties.FullCalculationOnLoad = true;
        }

        /// <summary>
        /// Only bold and a solid fill colour carry over from the Style here; Aspose.Cells applies
        /// its other settings too, such as number format, borders, alignment and font name, size
        /// and colour.
        /// </summary>
        internal uint StyleIndex(Style st)
        {
            var ss = WB.WorkbookStylesPart.Stylesheet;
            var font = new X.Font();
            if (st.Font.IsBold) font.Bold = new X.Bold();
            ss.Fonts.AppendChild(font);
            var fill = new X.PatternFill { PatternType = st.Pattern == BackgroundType.Solid ? X.PatternValues.Solid : X.PatternValues.None };
            if (st.Pattern == BackgroundType.Solid)
                fill.ForegroundColor = new X.ForegroundColor { Rgb = st.ForegroundColor.ToArgb().ToString("X8") };
            ss.Fills.AppendChild(new X.Fill(fill));
            ss.CellFormats.AppendChild(new X.CellFormat
            {
                FontId = (uint)ss.Fonts.Count() - 1, FillId = (uint)ss.Fills.Count() - 1, BorderId = 0,
                ApplyFont = true, ApplyFill = true
            });
            ss.Fonts.Count = (uint)ss.Fonts.Count();
            ss.Fills.Count = (uint)ss.Fills.Count();
            ss.CellFormats.Count = (uint)ss.CellFormats.Count();
            return ss.CellFormats.Count - 1;
        }

        internal static string Attr(OpenXmlElement e, string name) =>
            e?.GetAttributes().Where(a => a.LocalName == name).Select(a => a.Value).FirstOrDefault();

        /// <summary>The target of a relationship (external link, OLE link, hyperlink) as stored.</summary>
        internal static string RelGet(OpenXmlPartContainer p, string id) =>
            p.ExternalRelationships.FirstOrDefault(r => r.Id == id)?.Uri.OriginalString
            ?? p.HyperlinkRelationships.FirstOrDefault(r => r.Id == id)?.Uri.OriginalString;

        internal static void RelSet(OpenXmlPartContainer p, string id, string target)
        {
            // A relative URI keeps a path such as C:\x or \\server\x exactly as given.
            var uri = Uri.TryCreate(target, UriKind.Relative, out var rel) ? rel : new Uri(target);
            var e = p.ExternalRelationships.FirstOrDefault(r => r.Id == id);
            if (e != null)
            {
                p.DeleteExternalRelationship(e);
                p.AddExternalRelationship(e.RelationshipType, uri, id);
                return;
            }
            var h = p.HyperlinkRelationships.First(r => r.Id == id);
            p.DeleteReferenceRelationship(h);
            p.AddHyperlinkRelationship(uri, h.IsExternal, id);
        }

        /// <summary>Zero-based row or column of an anchor's "from" or "to" marker.</summary>
        internal static int Mark(OpenXmlElement anchor, string marker, string what) =>
            int.TryParse(anchor?.ChildElements.FirstOrDefault(e => e.LocalName == marker)?.ChildElements
                .FirstOrDefault(e => e.LocalName == what)?.InnerText, out var n) ? n : 0;
    }

    internal class OoxmlSheet : Worksheet
    {
        internal readonly OoxmlBook b;
        internal readonly WorksheetPart wp;
        readonly X.Sheet sheet;
        readonly OoxmlCells cells;
        X.Worksheet W => wp.Worksheet;

        internal OoxmlSheet(OoxmlBook book, X.Sheet s, WorksheetPart part)
        {
            b = book; sheet = s; wp = part;
            cells = new OoxmlCells(this);
        }

        /// <summary>
        /// The name can only be read here, while an Aspose.Cells worksheet name can also be set.
        /// </summary>
        public override string Name => sheet.Name;
        public override Cells Cells => cells;

        /// <summary>
        /// Each read builds a new list, so adding to it creates no hyperlink in the sheet, unlike
        /// HyperlinkCollection.Add in Aspose.Cells.
        /// </summary>
        public override List<Hyperlink> Hyperlinks =>
            W.GetFirstChild<X.Hyperlinks>()?.Elements<X.Hyperlink>().Select(h =>
            {
                var area = CellArea.FromRef(h.Reference);
                return new Hyperlink(area,
                    k => k == "text" ? h.Display?.Value ?? cells.Get(area.StartRow, area.StartColumn, false)?.StringValue
                        : h.Id == null ? h.Location?.Value : OoxmlBook.RelGet(wp, h.Id) + (h.Location != null ? "#" + h.Location : ""),
                    (k, v) =>
                    {
                        if (k == "text") { h.Display = v; cells.At(area.StartRow, area.StartColumn).PutValue(v); }
                        else if (h.Id == null) h.Location = v;
                        else
                        {
                            // An address "file#place" keeps its place in the location attribute.
                            int hash = h.Location != null ? v.LastIndexOf('#') : -1;
                            OoxmlBook.RelSet(wp, h.Id, hash < 0 ? v : v.Substring(0, hash));
                            if (hash >= 0) h.Location = v.Substring(hash + 1);
                        }
                    });
            }).ToList() ?? new List<Hyperlink>();

        public override List<Drawing.Shape> Shapes
        {
            get
            {
                var list = new List<Drawing.Shape>();
                var dp = wp.DrawingsPart;
                foreach (var anchor in dp?.WorksheetDrawing?.ChildElements ?? Enumerable.Empty<OpenXmlElement>())
                {
                    var pr = anchor.Descendants<Xdr.NonVisualDrawingProperties>().FirstOrDefault();
                    if (pr == null) continue;
                    var shape = new Drawing.Shape
                    {
                        UpperLeftRow = OoxmlBook.Mark(anchor, "from", "row"), UpperLeftColumn = OoxmlBook.Mark(anchor, "from", "col"),
                        LowerRightRow = OoxmlBook.Mark(anchor, "to", "row"), LowerRightColumn = OoxmlBook.Mark(anchor, "to", "col")
                    };
                    if (pr.GetFirstChild<A.HyperlinkOnClick>()?.Id?.Value is string id)
                    {
                        var text = anchor.Descendants<A.Text>().ToList();
                        var area = new CellArea { StartRow = shape.UpperLeftRow, StartColumn = shape.UpperLeftColumn, EndRow = shape.LowerRightRow, EndColumn = shape.LowerRightColumn };
                        shape.Hyperlink = new Hyperlink(area,
                            k => k == "text" ? (text.Count == 0 ? null : string.Concat(text.Select(t => t.Text))) : OoxmlBook.RelGet(dp, id),
                            (k, v) =>
                            {
                                if (k != "text") OoxmlBook.RelSet(dp, id, v);
                                else for (int i = 0; i < text.Count; i++) text[i].Text = i == 0 ? v : "";
                            });
                    }
                    list.Add(shape);
                }
                return list;
            }
        }

        /// <summary>A linked object names its external link part as "[n]"; that part's oleLink holds the path.</summary>
        public override List<Drawing.OleObject> OleObjects =>
            W.Descendants<X.OleObject>().Where(o => !o.Ancestors<AlternateContentFallback>().Any()).Select(o =>
            {
                var anchor = o.Descendants().FirstOrDefault(e => e.LocalName == "anchor");
                var ole = new Drawing.OleObject
                {
                    IsLink = o.Link != null,
                    UpperLeftRow = OoxmlBook.Mark(anchor, "from", "row"), UpperLeftColumn = OoxmlBook.Mark(anchor, "from", "col"),
                    LowerRightRow = OoxmlBook.Mark(anchor, "to", "row"), LowerRightColumn = OoxmlBook.Mark(anchor, "to", "col")
                };
                var m = Regex.Match(o.Link?.Value ?? "", @"\[(\d+)\]");
                var ep = m.Success ? b.ExternalParts().ElementAtOrDefault(int.Parse(m.Groups[1].Value) - 1) : null;
                string id = ep?.ExternalLink?.GetFirstChild<X.OleLink>()?.Id;
                ole.get = () => id == null ? null : OoxmlBook.RelGet(ep, id);
                ole.set = v => OoxmlBook.RelSet(ep, id, v);
                return ole;
            }).ToList();

        public override Pivot.PivotTableCollection PivotTables
        {
            get
            {
                var list = new Pivot.PivotTableCollection();
                foreach (var pp in wp.PivotTableParts)
                {
                    var def = pp.PivotTableDefinition;
                    var cp = pp.PivotTableCacheDefinitionPart;
                    var src = cp?.PivotCacheDefinition?.CacheSource?.WorksheetSource;
                    list.Add(new Pivot.PivotTable(k => k == "name" ? def.Name?.Value : Source(cp, src), (k, v) =>
                    {
                        if (k == "name") def.Name = v;
                        else if (k == "refresh") cp.PivotCacheDefinition.RefreshOnLoad = v == "1";
                        else
                        {
                            var m = Regex.Match(v, @"^(?:\[(.*)\])?(?:(.*)!)?([^!]*)$");
                            if (m.Groups[1].Success && src.Id != null) OoxmlBook.RelSet(cp, src.Id, m.Groups[1].Value);
                            if (src.Name != null && !m.Groups[2].Success) { src.Name = m.Groups[3].Value; return; }
                            src.Name = null;
                            if (m.Groups[2].Success) src.Sheet = m.Groups[2].Value.Trim('\'');
                            src.Reference = m.Groups[3].Value;
                        }
                    }));
                }
                return list;
            }
        }

        static string Source(PivotTableCacheDefinitionPart cp, X.WorksheetSource src)
        {
            if (src == null) return null;
            if (src.Name != null) return src.Name;
            string s = (src.Sheet != null ? src.Sheet + "!" : "") + src.Reference;
            return src.Id != null ? "[" + OoxmlBook.RelGet(cp, src.Id) + "]" + s : s;
        }

        /// <summary>
        /// Each read builds a new list, so adding to it creates no comment in the sheet, unlike
        /// CommentCollection.Add in Aspose.Cells.
        /// </summary>
        public override List<Comment> Comments =>
            wp.WorksheetCommentsPart?.Comments?.CommentList?.Elements<X.Comment>().Select(c =>
            {
                var (r, col) = CellArea.Parse(c.Reference);
                return new Comment(r, col, k => c.CommentText?.InnerText, (k, v) =>
                {
                    c.CommentText.RemoveAllChildren();
                    c.CommentText.AppendChild(new X.Run(new X.Text(v) { Space = SpaceProcessingModeValues.Preserve }));
                });
            }).ToList() ?? new List<Comment>();

        /// <summary>
        /// Only the odd-page header and footer text and the orientation are handled; the PageSetup
        /// in Aspose.Cells also covers margins, paper size, print area and more.
        /// </summary>
        public override PageSetup PageSetup => new PageSetup(
            header => { var hf = W.GetFirstChild<X.HeaderFooter>(); return header ? hf?.OddHeader?.Text : hf?.OddFooter?.Text; },
            (header, v) =>
            {
                var hf = W.GetFirstChild<X.HeaderFooter>();
                if (hf == null) W.AddChild(hf = new X.HeaderFooter());
                if (header) hf.OddHeader = new X.OddHeader(v); else hf.OddFooter = new X.OddFooter(v);
            },
            o =>
            {
                var ps = W.GetFirstChild<X.PageSetup>();
                if (ps == null) W.AddChild(ps = new X.PageSetup());
                ps.Orientation = o == PageOrientationType.Landscape ? X.OrientationValues.Landscape : X.OrientationValues.Portrait;
            });
    }

    internal class OoxmlCells : Cells
    {
        readonly OoxmlSheet sh;
        internal OoxmlCells(OoxmlSheet s) : base(s) { sh = s; }
        X.SheetData SD => sh.wp.Worksheet.GetFirstChild<X.SheetData>();

        internal override IEnumerable<Cell> All()
        {
            uint r = 0;
            foreach (var row in SD.Elements<X.Row>().ToList())
            {
                r = row.RowIndex?.Value ?? r + 1;
                int c = -1;
                foreach (var x in row.Elements<X.Cell>().ToList())
                {
                    c = x.CellReference?.Value is string s ? CellArea.Parse(s).Item2 : c + 1;
                    yield return new OoxmlCell(sh.b, x, (int)r - 1, c);
                }
            }
        }

        internal override Cell At(int row, int column) => Get(row, column, true);

        internal OoxmlCell Get(int row, int column, bool create)
        {
            var sd = SD;
            uint ri = (uint)row + 1;
            var r = sd.LastChild as X.Row ?? sd.Elements<X.Row>().LastOrDefault();
            if (r == null || r.RowIndex < ri)
            {
                if (!create) return null;
                r = sd.AppendChild(new X.Row { RowIndex = ri });
            }
            else if (r.RowIndex != ri)
            {
                r = sd.Elements<X.Row>().First(x => x.RowIndex >= ri);
                if (r.RowIndex != ri)
                {
                    if (!create) return null;
                    r = sd.InsertBefore(new X.Row { RowIndex = ri }, r);
                }
            }
            string name = CellArea.Name(row, column);
            Func<X.Cell, int> col = x => CellArea.Parse(x.CellReference).Item2;
            var c = r.LastChild as X.Cell ?? r.Elements<X.Cell>().LastOrDefault();
            if (c == null || col(c) < column)
            {
                if (!create) return null;
                c = r.AppendChild(new X.Cell { CellReference = name });
            }
            else if (col(c) != column)
            {
                c = r.Elements<X.Cell>().First(x => col(x) >= column);
                if (col(c) != column)
                {
                    if (!create) return null;
                    c = r.InsertBefore(new X.Cell { CellReference = name }, c);
                }
            }
            return new OoxmlCell(sh.b, c, row, column);
        }

        internal override void SetStyle(Range range, Style style)
        {
            uint index = sh.b.StyleIndex(style);
            for (int r = range.Area.StartRow; r <= range.Area.EndRow; r++)
                for (int c = range.Area.StartColumn; c <= range.Area.EndColumn; c++)
                    Get(r, c, true).x.StyleIndex = index;
        }

        internal override void SetWidths(Dictionary<int, int> widths)
        {
            var w = sh.wp.Worksheet;
            w.GetFirstChild<X.Columns>()?.Remove();
            if (widths.Count == 0) return;
            var cols = new X.Columns();
            foreach (var kv in widths.OrderBy(k => k.Key))
                cols.AppendChild(new X.Column { Min = (uint)kv.Key + 1, Max = (uint)kv.Key + 1, Width = Math.Min(255, kv.Value * 1.1 + 2), CustomWidth = true });
            w.InsertBefore(cols, SD);
        }
    }

    internal class OoxmlCell : Cell
    {
        readonly OoxmlBook b;
        internal readonly X.Cell x;

        internal OoxmlCell(OoxmlBook book, X.Cell cell, int row, int column)
        {
            b = book; x = cell; Row = row; Column = column;
        }

        public override object Value
        {
            get
            {
                string v = x.CellValue?.Text;
                var t = x.DataType?.Value;
                if (t == X.CellValues.InlineString) return x.InlineString?.InnerText;
                if (v == null) return null;
                if (t == X.CellValues.SharedString) return b.SharedString(int.Parse(v));
                if (t == X.CellValues.Boolean) return v == "1";
                if (t == X.CellValues.String || t == X.CellValues.Error) return v;
                // No number format is read, so a date comes back as its double serial number;
                // Aspose.Cells gives a DateTime for a date-formatted cell.
                return double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : (object)v;
            }
        }

        public override void PutValue(object value)
        {
            x.CellFormula = null;
            x.CellValue = null;
            x.InlineString = null;
            x.DataType = null;
            if (value == null) return;
            if (value is bool bo)
            {
                x.DataType = X.CellValues.Boolean;
                x.CellValue = new X.CellValue(bo ? "1" : "0");
            }
            else if (value is double || value is int || value is long || value is decimal || value is float || value is short)
                x.CellValue = new X.CellValue(Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture));
            else
            {
                // A DateTime, like any value that is not a bool or a number, is stored here as
                // inline text from Convert.ToString; Aspose.Cells keeps a DateTime as a date
                // value.
                x.DataType = X.CellValues.InlineString;
                x.InlineString = new X.InlineString(new X.Text(Convert.ToString(value)) { Space = SpaceProcessingModeValues.Preserve });
            }
        }

        public override string Formula
        {
            get => string.IsNullOrEmpty(x.CellFormula?.Text) ? null : "=" + x.CellFormula.Text;
            set
            {
                x.CellFormula = new X.CellFormula(value.StartsWith("=") ? value.Substring(1) : value);
                x.CellValue = null;
                x.DataType = null;
                b.Recalculate();
            }
        }
    }
}
