// Stands in for Aspose.Cells (paid, not used): the workbook, its load and save options and the
// format enums. The work is done by DocumentFormat.OpenXml (xlsx, xlsm, xltx, xltm, xlam) and NPOI
// (xls, xlt, xla); reports are written as xlsx, CSV, HTML or PDF (PDFsharp). xlsb is refused.
// Password-to-open of OOXML files uses the agile encryption written for the Word stand-in.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Cells
{
    public enum SaveFormat { Excel97To2003, Xlsb, Xlsm, Xlsx, Xltm, Xltx, Xlam, Csv, Html, Pdf }

    public enum FileFormatType { Unknown, Excel97To2003, Xlsx, Xlsm, Xlsb, Xltx, Xltm, Xlam, Csv, Html, Pdf }

    public class CellsException : Exception
    {
        public CellsException(string message) : base(message) { }
    }

    public class LoadOptions
    {
        public string Password { get; set; }
    }

    public class WorkbookSettings
    {
        internal Book book;
        string password;

        /// <summary>Password to open, applied when the workbook is saved (xlsx family only: NPOI writes no encrypted xls).</summary>
        public string Password
        {
            get => password;
            set
            {
                // Setting a password on an xls workbook throws here, as soon as it is set;
                // Aspose.Cells can save xls files encrypted.
                if (book is BiffBook && !string.IsNullOrEmpty(value))
                    throw new CellsException("Saving an xls workbook with a password to open is not supported.");
                password = value;
            }
        }
        /// <summary>
        /// Stored but never read in this stub, so no Excel limit such as the length of cell text is
        /// checked; Aspose.Cells applies such checks when this is true.
        /// </summary>
        public bool CheckExcelRestriction { get; set; } = true;
    }

    public abstract class SaveOptions
    {
        internal SaveFormat Format;
    }

    public class XlsSaveOptions : SaveOptions
    {
        public XlsSaveOptions(SaveFormat format) { Format = format; }
    }

    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions() { Format = SaveFormat.Csv; }
        public char Separator { get; set; } = ',';
        public Encoding Encoding { get; set; } = Encoding.UTF8;
    }

    public class FileFormatInfo
    {
        public FileFormatType FileFormatType { get; internal set; }
    }

    public static class FileFormatUtil
    {
        public static FileFormatInfo DetectFileFormat(string path)
        {
            var b = File.ReadAllBytes(path);
            var t = FileFormatType.Unknown;
            // Besides Unknown, this stub gives only three results: any compound file counts as
            // Excel97To2003 and any zip as Xlsx or Xlsb. So xlsm, xltx, xltm, xlam and CSV are not
            // told apart, unlike Aspose.Cells.
            if (Book.IsCompound(b)) t = FileFormatType.Excel97To2003;
            else if (b.Length > 4 && b[0] == 'P' && b[1] == 'K')
                t = Encoding.ASCII.GetString(b).Contains("xl/workbook.bin") ? FileFormatType.Xlsb : FileFormatType.Xlsx;
            return new FileFormatInfo { FileFormatType = t };
        }
    }

    public class Workbook
    {
        internal const string Unsupported = "This file's format is not supported or you don't specify a correct format.";
        internal Book book;

        /// <summary>A new workbook with one empty sheet, as the report screens start from.</summary>
        public Workbook() { book = OoxmlBook.New(); }
        public Workbook(string path) : this(path, null) { }
        public Workbook(Stream stream) : this(stream, null) { }
        public Workbook(string path, LoadOptions options) { book = Book.Load(File.ReadAllBytes(path), options?.Password); }

        public Workbook(Stream stream, LoadOptions options)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            book = Book.Load(ms.ToArray(), options?.Password);
        }

        public WorkbookSettings Settings => settings ?? (settings = new WorkbookSettings { book = book });
        WorkbookSettings settings;
        public WorksheetCollection Worksheets => new WorksheetCollection(book);
        public Properties.BuiltInDocumentPropertyCollection BuiltInDocumentProperties => book.BuiltIn();
        public Properties.CustomDocumentPropertyCollection CustomDocumentProperties => book.Custom();
        public ExternalConnections.ExternalConnectionCollection DataConnections => book.Connections();
        public Vba.VbaProject VbaProject => book.Vba();
        public Style CreateStyle() => new Style();

        public void Save(string path, SaveFormat format) => File.WriteAllBytes(path, Bytes(format, null));

        public void Save(Stream stream, SaveFormat format)
        {
            var b = Bytes(format, null);
            stream.Write(b, 0, b.Length);
        }

        public void Save(string path, SaveOptions options) => File.WriteAllBytes(path, Bytes(options.Format, options as TxtSaveOptions));

        /// <summary>The whole file is made before anything is written, so a failure leaves the target as it was.</summary>
        byte[] Bytes(SaveFormat format, TxtSaveOptions txt)
        {
            var ms = new MemoryStream();
            switch (format)
            {
                case SaveFormat.Csv: Export.Csv(this, ms, txt ?? new TxtSaveOptions()); break;
                case SaveFormat.Html: Export.Html(this, ms); break;
                case SaveFormat.Pdf: Export.Pdf(this, ms); break;
                // Xlsb is refused here, where Aspose.Cells writes it.
                case SaveFormat.Xlsb: throw new CellsException(Unsupported);
                default:
                    var bytes = book.Write(format);
                    return string.IsNullOrEmpty(Settings.Password) ? bytes : Aspose.Words.AgileEncryption.Encrypt(bytes, Settings.Password);
            }
            return ms.ToArray();
        }
    }

    /// <summary>What a workbook's file format (OOXML or BIFF8) gives the public types.</summary>
    internal abstract class Book
    {
        internal static bool IsCompound(byte[] b) => b.Length > 8 && b[0] == 0xD0 && b[1] == 0xCF && b[2] == 0x11 && b[3] == 0xE0;

        internal static Book Load(byte[] bytes, string password)
        {
            if (IsCompound(bytes))
            {
                var fs = new NPOI.POIFS.FileSystem.POIFSFileSystem(new MemoryStream(bytes));
                if (fs.Root.HasEntry("EncryptionInfo"))
                {
                    try { return OoxmlBook.Open(Aspose.Words.AgileEncryption.Decrypt(bytes, password)); }
                    catch (Aspose.Words.IncorrectPasswordException e) { throw new CellsException(e.Message); }
                }
                return BiffBook.Open(bytes, password);
            }
            return OoxmlBook.Open(bytes);
        }

        internal abstract System.Collections.Generic.List<Worksheet> Sheets();
        internal abstract Worksheet Add(string name);
        internal abstract void Clear();
        internal abstract ExternalLinkCollection Links();
        internal abstract ExternalConnections.ExternalConnectionCollection Connections();
        internal abstract Properties.BuiltInDocumentPropertyCollection BuiltIn();
        internal abstract Properties.CustomDocumentPropertyCollection Custom();
        internal abstract Vba.VbaProject Vba();
        internal abstract byte[] Write(SaveFormat format);

        /// <summary>VBA module texts of a vbaProject compound file, or null when there is none.</summary>
        internal static Vba.VbaProject ReadVba(Stream cfb)
        {
            if (cfb == null) return null;
            var reader = new NPOI.POIFS.Macros.VBAMacroReader(new NPOI.POIFS.FileSystem.NPOIFSFileSystem(cfb));
            var p = new Vba.VbaProject();
            foreach (var m in reader.ReadMacros())
            {
                var code = m.Value;
                // Module text can only be read in this stub, and setting Codes throws;
                // Aspose.Cells lets it be changed.
                p.Modules.Add(new Vba.VbaModule(m.Key,
                    k => code, (k, v) => throw new NotSupportedException("VBA module text can be read but not written")));
            }
            return p;
        }
    }
}
