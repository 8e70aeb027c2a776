// Stands in for Aspose.Cells (paid, not used): sheets, cells, find, ranges and styles, page setup,
// hyperlinks, comments and external links. The file format behind them is in OoxmlBook / BiffBook.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Aspose.Cells
{
    /// <summary>A value object whose named fields are read and written by its file format.</summary>
    public abstract class Bound
    {
        internal Func<string, string> G;
        internal Action<string, string> S;
        internal Bound(Func<string, string> get, Action<string, string> set) { G = get; S = set; }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Book book;
        internal WorksheetCollection(Book b) { book = b; }
        public int Count => book.Sheets().Count;
        public Worksheet this[int index] => book.Sheets()[index];
        public Worksheet this[string name] => book.Sheets().FirstOrDefault(s => s.Name == name);
        public Worksheet Add(string name) => book.Add(name);
        public void Clear() => book.Clear();
        public ExternalLinkCollection ExternalLinks => book.Links();
        public IEnumerator<Worksheet> GetEnumerator() => book.Sheets().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Worksheet
    {
        public abstract string Name { get; }
        public abstract Cells Cells { get; }
        public abstract List<Hyperlink> Hyperlinks { get; }
        public abstract List<Drawing.Shape> Shapes { get; }
        public abstract List<Drawing.OleObject> OleObjects { get; }
        public abstract Pivot.PivotTableCollection PivotTables { get; }
        public abstract List<Comment> Comments { get; }
        public abstract PageSetup PageSetup { get; }

        /// <summary>Widths from the longest text in each column.</summary>
        public void AutoFitColumns()
        {
            var widths = new Dictionary<int, int>();
            foreach (var c in Cells.All())
            {
                int len = Convert.ToString(c.Value)?.Length ?? 0;
                widths[c.Column] = Math.Max(widths.TryGetValue(c.Column, out var w) ? w : 0, len);
            }
            Cells.SetWidths(widths);
        }
    }

    public enum LookInType { Values, ValuesExcludeFormulaCell, Formulas, Comments }
    public enum LookAtType { Contains }

    public class FindOptions
    {
        public bool SearchNext { get; set; } = true;
        public bool SeachOrderByRows { get; set; } = true;
        public LookInType LookInType { get; set; }
        public LookAtType LookAtType { get; set; }
        public bool CaseSensitive { get; set; }
    }

    public abstract class Cells
    {
        internal readonly Worksheet Sheet;
        internal Cells(Worksheet sheet) { Sheet = sheet; }

        /// <summary>Existing cells, row by row.</summary>
        internal abstract IEnumerable<Cell> All();
        /// <summary>The cell at a zero-based position, made if missing.</summary>
        internal abstract Cell At(int row, int column);
        internal abstract void SetStyle(Range range, Style style);
        internal abstract void SetWidths(Dictionary<int, int> widths);

        public Cell this[string cellName] { get { var (r, c) = CellArea.Parse(cellName); return At(r, c); } }
        public Cell this[int row, int column] => At(row, column);

        public Range CreateRange(string area)
        {
            var parts = area.Split(':');
            var (r1, c1) = CellArea.Parse(parts[0]);
            var (r2, c2) = CellArea.Parse(parts[parts.Length - 1]);
            return new Range(this, new CellArea { StartRow = r1, StartColumn = c1, EndRow = r2, EndColumn = c2 });
        }

        /// <summary>
        /// The next cell after previousCell (row by row) whose value, formula or comment contains
        /// what. An empty what is contained in every text, so it finds every cell that has one.
        /// </summary>
        public Cell Find(object what, Cell previousCell, FindOptions findOptions)
        {
            // SearchNext and SeachOrderByRows are never read, so this stub always searches
            // forward, row by row; Aspose.Cells can also search backward or column by column.
            // LookAtType is ignored too, which matches its only member here, Contains.
            string key = Convert.ToString(what) ?? "";
            var cmp = findOptions.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // A search that goes on from the cell it found last keeps its place instead of
            // walking the sheet again.
            var last = scanPos > 0 ? scan[scanPos - 1] : null;
            if (previousCell == null || last == null || last.Row != previousCell.Row || last.Column != previousCell.Column)
            {
                notes = findOptions.LookInType == LookInType.Comments ? Sheet.Comments.ToDictionary(n => (n.Row, n.Column), n => n.Note) : null;
                scan = notes != null ? notes.Keys.OrderBy(k => k).Select(k => At(k.Item1, k.Item2)).ToList() : All().ToList();
                scanPos = previousCell == null ? 0 : scan.FindIndex(c => c.Row > previousCell.Row || c.Row == previousCell.Row && c.Column > previousCell.Column);
                if (scanPos < 0) scanPos = scan.Count;
            }
            while (scanPos < scan.Count)
            {
                var c = scan[scanPos++];
                string text;
                switch (findOptions.LookInType)
                {
                    case LookInType.Comments: text = notes[(c.Row, c.Column)]; break;
                    case LookInType.Formulas: text = c.Formula; break;
                    case LookInType.ValuesExcludeFormulaCell: text = c.Formula == null ? Convert.ToString(c.Value) : null; break;
                    default: text = Convert.ToString(c.Value); break;
                }
                if (!string.IsNullOrEmpty(text) && text.IndexOf(key, cmp) >= 0) return c;
            }
            return null;
        }

        List<Cell> scan;
        int scanPos;
        Dictionary<(int, int), string> notes;

        public void ImportDataTable(DataTable dataTable, bool isFieldNameShown, string firstCell)
        {
            var (r, c0) = CellArea.Parse(firstCell);
            if (isFieldNameShown)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++) At(r, c0 + i).PutValue(dataTable.Columns[i].ColumnName);
                r++;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                    if (!(row[i] is DBNull)) At(r, c0 + i).PutValue(row[i]);
                r++;
            }
        }
    }

    public abstract class Cell
    {
        public int Row { get; protected set; }
        public int Column { get; protected set; }
        public string Name => CellArea.Name(Row, Column);
        /// <summary>string, double, bool or null.</summary>
        public abstract object Value { get; }
        public abstract void PutValue(object value);
        /// <summary>"=..." for a formula cell, else null.</summary>
        public abstract string Formula { get; set; }
        /// <summary>
        /// This is a plain Convert.ToString of the value, in the current culture and with no number
        /// format; Aspose.Cells gives the text as formatted for display.
        /// </summary>
        public string StringValue => Convert.ToString(Value);
    }

    public struct CellArea
    {
        public int StartRow, StartColumn, EndRow, EndColumn;

        internal static string Name(int row, int column)
        {
            string s = "";
            for (int c = column + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s + (row + 1);
        }

        internal static (int, int) Parse(string name)
        {
            int col = 0, i = 0;
            name = name.Replace("$", "");
            for (; i < name.Length && char.IsLetter(name[i]); i++) col = col * 26 + char.ToUpperInvariant(name[i]) - 'A' + 1;
            return (int.Parse(name.Substring(i)) - 1, col - 1);
        }

        internal static CellArea FromRef(string reference)
        {
            var parts = reference.Split(':');
            var (r1, c1) = Parse(parts[0]);
            var (r2, c2) = Parse(parts[parts.Length - 1]);
            return new CellArea { StartRow = r1, StartColumn = c1, EndRow = r2, EndColumn = c2 };
        }

        public override string ToString()
        {
            string a = Name(StartRow, StartColumn), b = Name(EndRow, EndColumn);
            return "Aspose.Cells.CellArea(" + (a == b ? a : a + ":" + b) + ")";
        }
    }

    public class Range
    {
        readonly Cells cells;
        internal readonly CellArea Area;
        internal Range(Cells c, CellArea a) { cells = c; Area = a; }
        public void SetStyle(Style style) => cells.SetStyle(this, style);
    }

    public enum BackgroundType { None, Solid }

    public class Font
    {
        public bool IsBold { get; set; }
    }

    public class Style
    {
        public Font Font { get; } = new Font();
        public BackgroundType Pattern { get; set; }
        public Color ForegroundColor { get; set; }
    }

    public enum PageOrientationType { Portrait, Landscape }

    /// <summary>Header and footer in three sections (0 left, 1 centre, 2 right).</summary>
    public class PageSetup
    {
        readonly Func<bool, string> get;
        readonly Action<bool, string> set;
        readonly Action<PageOrientationType> orient;
        PageOrientationType orientation;

        internal PageSetup(Func<bool, string> get, Action<bool, string> set, Action<PageOrientationType> orient)
        {
            this.get = get; this.set = set; this.orient = orient;
        }

        /// <summary>
        /// The getter gives only what was last set through this object, starting at Portrait. It
        /// does not give the orientation stored in the file, as Aspose.Cells does.
        /// </summary>
        public PageOrientationType Orientation { get => orientation; set { orientation = value; orient(value); } }
        public string GetHeader(int section) => Sections(get(true))[section];
        public string GetFooter(int section) => Sections(get(false))[section];
        public void SetHeader(int section, string script) => set(true, Join(get(true), section, script));
        public void SetFooter(int section, string script) => set(false, Join(get(false), section, script));

        /// <summary>Splits "&amp;L..&amp;C..&amp;R.." into its sections; text before any code is centred.</summary>
        internal static string[] Sections(string s)
        {
            var parts = new[] { "", "", "" };
            int cur = 1;
            for (int i = 0; s != null && i < s.Length; i++)
            {
                int k = s[i] == '&' && i + 1 < s.Length ? "LCR".IndexOf(s[i + 1]) : -1;
                if (k >= 0) { cur = k; i++; continue; }
                parts[cur] += s[i];
                if (s[i] == '&' && i + 1 < s.Length) parts[cur] += s[++i];
            }
            return parts.Select(p => p.Length == 0 ? null : p).ToArray();
        }

        static string Join(string old, int section, string script)
        {
            var p = Sections(old);
            p[section] = script;
            string r = "";
            for (int i = 0; i < 3; i++) if (!string.IsNullOrEmpty(p[i])) r += "&" + "LCR"[i] + p[i];
            return r;
        }
    }

    public class Hyperlink : Bound
    {
        internal Hyperlink(CellArea area, Func<string, string> get, Action<string, string> set) : base(get, set) { Area = area; }
        public CellArea Area { get; }
        public string TextToDisplay { get => G("text"); set => S("text", value); }
        public string Address { get => G("address"); set => S("address", value); }
    }

    public class Comment : Bound
    {
        internal Comment(int row, int column, Func<string, string> get, Action<string, string> set) : base(get, set) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
        public string Note { get => G("note"); set => S("note", value); }
    }

    public class ExternalLinkCollection : List<ExternalLink> { }

    /// <summary>A link to another workbook; both names give the path as stored.</summary>
    public class ExternalLink : Bound
    {
        internal ExternalLink(Func<string, string> get, Action<string, string> set) : base(get, set) { }
        public string DataSource => G("source");
        public string OriginalDataSource { get => G("source"); set => S("source", value); }
    }
}

namespace Aspose.Cells.Drawing
{
    public class Shape
    {
        public Hyperlink Hyperlink { get; internal set; }
        public int UpperLeftRow { get; internal set; }
        public int UpperLeftColumn { get; internal set; }
        public int LowerRightRow { get; internal set; }
        public int LowerRightColumn { get; internal set; }
    }

    public class OleObject : Shape
    {
        internal Func<string> get;
        internal Action<string> set;
        public bool IsLink { get; internal set; }
        public string ObjectSourceFullName { get => get(); set => set(value); }
    }
}

namespace Aspose.Cells.Pivot
{
    public class PivotTableCollection : List<PivotTable> { }

    public class PivotTable : Bound
    {
        internal PivotTable(Func<string, string> get, Action<string, string> set) : base(get, set) { }
        public string Name { get => G("name"); set => S("name", value); }
        /// <summary>One entry, "Sheet!A1:C9" (a named range by its name; "[path]Sheet!A1:C9" for another workbook).</summary>
        public string[] DataSource => G("source") is string s ? new[] { s } : null;
        public void ChangeDataSource(string[] source) => S("source", string.Join(",", source).TrimStart('='));
        /// <summary>
        /// Write-only in this stub; Aspose.Cells also lets it be read.
        /// </summary>
        public bool RefreshDataOnOpeningFile { set => S("refresh", value ? "1" : "0"); }
    }
}

namespace Aspose.Cells.ExternalConnections
{
    public class ExternalConnectionCollection : List<ExternalConnection> { }

    public class ExternalConnection : Bound
    {
        internal ExternalConnection(Func<string, string> get, Action<string, string> set) : base(get, set) { }
        public string Name => G("name");
        public string SourceFile { get => G("odcFile"); set => S("odcFile", value); }
    }

    public class DBConnection : ExternalConnection
    {
        internal DBConnection(Func<string, string> get, Action<string, string> set) : base(get, set) { }
        public string ConnectionInfo { get => G("connection"); set => S("connection", value); }
        public string Command { get => G("command"); set => S("command", value); }
    }
}

namespace Aspose.Cells.Properties
{
    public enum PropertyType { Boolean, DateTime, Double, Number, String, Blob }

    public class BuiltInDocumentPropertyCollection : Bound
    {
        internal BuiltInDocumentPropertyCollection(Func<string, string> get, Action<string, string> set) : base(get, set) { }
        public string Author { get => G("Author"); set => S("Author", value); }
        public string Comments { get => G("Comments"); set => S("Comments", value); }
        public string Category { get => G("Category"); set => S("Category", value); }
        public string Company { get => G("Company"); set => S("Company", value); }
        public string Keywords { get => G("Keywords"); set => S("Keywords", value); }
        public string LastSavedBy { get => G("LastSavedBy"); set => S("LastSavedBy", value); }
        public string Manager { get => G("Manager"); set => S("Manager", value); }
        public string Subject { get => G("Subject"); set => S("Subject", value); }
        public string Title { get => G("Title"); set => S("Title", value); }
    }

    public class CustomDocumentPropertyCollection : List<DocumentProperty> { }

    public class DocumentProperty : Bound
    {
        internal DocumentProperty(string name, PropertyType type, Func<string, string> get, Action<string, string> set) : base(get, set) { Name = name; Type = type; }
        public string Name { get; }
        public PropertyType Type { get; }
        /// <summary>
        /// Every value comes back as the stored string whatever Type says, because values are
        /// stored through Convert.ToString; Aspose.Cells returns values of the property's type.
        /// </summary>
        public object Value { get => G("value"); set => S("value", Convert.ToString(value)); }
    }
}

namespace Aspose.Cells.Vba
{
    public class VbaProject
    {
        public List<VbaModule> Modules { get; } = new List<VbaModule>();
    }

    public class VbaModule : Bound
    {
        internal VbaModule(string name, Func<string, string> get, Action<string, string> set) : base(get, set) { Name = name; }
        public string Name { get; }
        public string Codes { get => G("code"); set => S("code", value); }
    }
}
