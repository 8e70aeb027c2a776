// Stands in for Aspose.Cells (paid, not used): xls, xlt and xla through NPOI (HSSF). Cell values,
// formulas, hyperlinks, comments, headers and footers, document properties and VBA text are read;
// NPOI gives no external links, data connections, pivot tables, linked objects or shape links here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    internal class BiffBook : Book
    {
        internal readonly HSSFWorkbook wb;
        readonly byte[] original;
        BiffBook(HSSFWorkbook w, byte[] bytes) { wb = w; original = bytes; }

        internal static BiffBook Open(byte[] bytes, string password)
        {
            try
            {
                // A wrong password surfaces as a CellsException carrying NPOI's message text, not
                // Aspose's wording.
                Biff8EncryptionKey.CurrentUserPassword = string.IsNullOrEmpty(password) ? null : password;
                return new BiffBook(new HSSFWorkbook(new MemoryStream(bytes)), bytes);
            }
            catch (NPOI.EncryptedDocumentException e) { throw new CellsException(e.Message); }
            catch (Exception) { throw new CellsException(Workbook.Unsupported); }
            finally { Biff8EncryptionKey.CurrentUserPassword = null; }
        }

        internal override List<Worksheet> Sheets() =>
            Enumerable.Range(0, wb.NumberOfSheets).Select(i => (Worksheet)new BiffSheet(this, wb.GetSheetAt(i))).ToList();

        internal override Worksheet Add(string name) => new BiffSheet(this, wb.CreateSheet(name));

        internal override void Clear()
        {
            while (wb.NumberOfSheets > 0) wb.RemoveSheetAt(0);
        }

        internal override ExternalLinkCollection Links() => new ExternalLinkCollection();
        internal override ExternalConnections.ExternalConnectionCollection Connections() => new ExternalConnections.ExternalConnectionCollection();

        internal override Properties.BuiltInDocumentPropertyCollection BuiltIn()
        {
            if (wb.SummaryInformation == null || wb.DocumentSummaryInformation == null) wb.CreateInformationProperties();
            var s = wb.SummaryInformation;
            var d = wb.DocumentSummaryInformation;
            return new Properties.BuiltInDocumentPropertyCollection(k =>
            {
                switch (k)
                {
                    case "Author": return s.Author;
                    case "Comments": return s.Comments;
                    case "Category": return d.Category;
                    case "Company": return d.Company;
                    case "Keywords": return s.Keywords;
                    case "LastSavedBy": return s.LastAuthor;
                    case "Manager": return d.Manager;
                    case "Subject": return s.Subject;
                    default: return s.Title;
                }
            }, (k, v) =>
            {
                switch (k)
                {
                    case "Author": s.Author = v; break;
                    case "Comments": s.Comments = v; break;
                    case "Category": d.Category = v; break;
                    case "Company": d.Company = v; break;
                    case "Keywords": s.Keywords = v; break;
                    case "LastSavedBy": s.LastAuthor = v; break;
                    case "Manager": d.Manager = v; break;
                    case "Subject": s.Subject = v; break;
                    default: s.Title = v; break;
                }
            });
        }

        internal override Properties.CustomDocumentPropertyCollection Custom()
        {
            var list = new Properties.CustomDocumentPropertyCollection();
            var cp = wb.DocumentSummaryInformation?.CustomProperties;
            foreach (string name in cp?.NameSet() ?? new string[0])
            {
                var v = cp[name];
                var type = v is string ? Properties.PropertyType.String : v is bool ? Properties.PropertyType.Boolean
                    : v is DateTime ? Properties.PropertyType.DateTime : v is double ? Properties.PropertyType.Double : Properties.PropertyType.Number;
                list.Add(new Properties.DocumentProperty(name, type, k => Convert.ToString(cp[name]), (k, s) =>
                {
                    cp.Put(name, s);
                    wb.DocumentSummaryInformation.CustomProperties = cp;
                }));
            }
            return list;
        }

        internal override Vba.VbaProject Vba()
        {
            try { return ReadVba(new MemoryStream(original)); }
            catch (Exception) { return null; }
        }

        internal override byte[] Write(SaveFormat format)
        {
            // Only xls output is possible here; every other SaveFormat throws, whereas
            // Aspose.Cells can save a workbook loaded from xls as xlsx and other formats.
            if (format != SaveFormat.Excel97To2003) throw new CellsException(Workbook.Unsupported);
            var ms = new MemoryStream();
            wb.Write(ms);
            return ms.ToArray();
        }
    }

    internal class BiffSheet : Worksheet
    {
        readonly BiffBook b;
        internal readonly ISheet sheet;
        readonly BiffCells cells;
        internal BiffSheet(BiffBook book, ISheet s) { b = book; sheet = s; cells = new BiffCells(this); }

        public override string Name => sheet.SheetName;
        public override Cells Cells => cells;
        public override List<Drawing.Shape> Shapes => new List<Drawing.Shape>();
        public override List<Drawing.OleObject> OleObjects => new List<Drawing.OleObject>();
        public override Pivot.PivotTableCollection PivotTables => new Pivot.PivotTableCollection();

        public override List<Hyperlink> Hyperlinks =>
            ((HSSFSheet)sheet).GetHyperlinkList().Select(h => new Hyperlink(
                new CellArea { StartRow = h.FirstRow, StartColumn = h.FirstColumn, EndRow = h.LastRow, EndColumn = h.LastColumn },
                k => k == "text" ? h.Label ?? sheet.GetRow(h.FirstRow)?.GetCell(h.FirstColumn)?.ToString() : h.Address,
                (k, v) =>
                {
                    if (k != "text") { h.Address = v; return; }
                    h.Label = v;
                    cells.At(h.FirstRow, h.FirstColumn).PutValue(v);
                })).ToList();

        public override List<Comment> Comments =>
            sheet.GetCellComments().OrderBy(c => c.Key.Row).ThenBy(c => c.Key.Column).Select(c => new Comment(c.Key.Row, c.Key.Column,
                k => c.Value.String?.String, (k, v) => c.Value.String = new HSSFRichTextString(v))).ToList();

        public override PageSetup PageSetup => new PageSetup(
            header =>
            {
                var hf = header ? (IHeaderFooter)sheet.Header : sheet.Footer;
                return "&L" + hf.Left + "&C" + hf.Center + "&R" + hf.Right;
            },
            (header, v) =>
            {
                var hf = header ? (IHeaderFooter)sheet.Header : sheet.Footer;
                var p = PageSetup.Sections(v);
                hf.Left = p[0] ?? ""; hf.Center = p[1] ?? ""; hf.Right = p[2] ?? "";
            },
            o => sheet.PrintSetup.Landscape = o == PageOrientationType.Landscape);
    }

    internal class BiffCells : Cells
    {
        readonly BiffSheet sh;
        internal BiffCells(BiffSheet s) : base(s) { sh = s; }

        internal override IEnumerable<Cell> All()
        {
            foreach (IRow row in sh.sheet)
                foreach (var c in row.Cells.OrderBy(c => c.ColumnIndex).ToList())
                    yield return new BiffCell(c);
        }

        internal override Cell At(int row, int column)
        {
            var r = sh.sheet.GetRow(row) ?? sh.sheet.CreateRow(row);
            return new BiffCell(r.GetCell(column) ?? r.CreateCell(column));
        }

        internal override void SetStyle(Range range, Style style)
        {
            var wb = sh.sheet.Workbook;
            var st = wb.CreateCellStyle();
            var font = wb.CreateFont();
            font.IsBold = style.Font.IsBold;
            st.SetFont(font);
            if (style.Pattern == BackgroundType.Solid)
            {
                var c = style.ForegroundColor;
                st.FillForegroundColor = ((HSSFWorkbook)wb).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B).Indexed;
                st.FillPattern = FillPattern.SolidForeground;
            }
            for (int r = range.Area.StartRow; r <= range.Area.EndRow; r++)
                for (int c = range.Area.StartColumn; c <= range.Area.EndColumn; c++)
                    ((BiffCell)At(r, c)).c.CellStyle = st;
        }

        internal override void SetWidths(Dictionary<int, int> widths)
        {
            foreach (var kv in widths) sh.sheet.SetColumnWidth(kv.Key, Math.Min(255, kv.Value + 2) * 256);
        }
    }

    internal class BiffCell : Cell
    {
        internal readonly ICell c;
        internal BiffCell(ICell cell) { c = cell; Row = cell.RowIndex; Column = cell.ColumnIndex; }

        public override object Value
        {
            get
            {
                var t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                switch (t)
                {
                    case CellType.String: return c.StringCellValue;
                    case CellType.Numeric: return c.NumericCellValue;
                    case CellType.Boolean: return c.BooleanCellValue;
                    case CellType.Error: return NPOI.SS.UserModel.FormulaError.ForInt(c.ErrorCellValue).String;
                    default: return null;
                }
            }
        }

        public override void PutValue(object value)
        {
            if (c.CellType == CellType.Formula) c.RemoveFormula();
            if (value == null) c.SetBlank();
            else if (value is bool bo) c.SetCellValue(bo);
            else if (value is double || value is int || value is long || value is decimal || value is float || value is short) c.SetCellValue(Convert.ToDouble(value));
            else c.SetCellValue(Convert.ToString(value));
        }

        public override string Formula
        {
            get => c.CellType == CellType.Formula ? "=" + c.CellFormula : null;
            set
            {
                c.SetCellFormula(value.StartsWith("=") ? value.Substring(1) : value);
                ((HSSFWorkbook)c.Sheet.Workbook).ForceFormulaRecalculation = true;
            }
        }
    }
}
