/*
 * Scans one Excel workbook, from a local path or downloaded from SharePoint, and queues a summary
 * row for it. Each entry point calls StartScan, opens the file through OpenWorkbook with a
 * retryable callback, and hands the result to ScanWorkbook. It clears the active-document entry on
 * success and on failure, and ReportScanFailure lists any exception as a bad file. ScanWorkbook
 * runs the four listers, then QueueDocument copies their counts into the row. The counters,
 * DocProtected and gActiveDocument are instance fields that each scan overwrites, so one instance
 * scans one document at a time.
 */
using System;
using System.IO;
using Cynotia.ReplaceMagic.DocuHelpers;
using Cynotia.ReplaceMagic.GridArrays;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The per-document state every piece of CExcelTotal shares, and the scan entry points: they
    /// open one workbook (trying the configured passwords), list its hyperlinks, OLE links, link
    /// sources and pivot tables, and queue one Find Documents row.
    /// </summary>
    public partial class CExcelTotal
    {
        private ReplacementFactory dh;
        private cDBWork DBWork;
        private cFileWork fileChange;
        private CFileAttributes m_DocAttributes;
        private ArrayHyperlinks gHyperlink;
        private ArrayFindDocuments gArrayFindDocuments;
        private ArraySearchReplace gArraySearchReplace;
        private ArrayOLEObjects gOLE;
        private ArrayLinkSources gLinkSources;
        private ArrayPivotTables gPivotTables;
        /// <summary>
        /// The active-documents entry that StartScan creates; it is handed to MMain.ClearThread
        /// when the scan ends.
        /// </summary>
        private ArrayActiveDocuments gActiveDocument;
        /// <summary>
        /// StartScan zeroes the first four of these counts; QueueDocument copies all five into the
        /// row.
        /// </summary>
        private int NrHyperlinks = 0;
        private int NrOLE = 0;
        private int NrLinkSources = 0;
        private int NrPivotTables = 0;
        private int NrBrokenLinksCounter = 0;
        /// <summary>Trial allowance of ten link checks per document; reset by every Open method.</summary>
        private int locHyperlinksCounter;
        private int locOLECounter;
        private int locLinkSourceCounter;
        /// <summary>Trial allowance of three resolved hyperlink positions.</summary>
        private int locExcelPositionsH;
        /// <summary>
        /// Set by OpenWorkbook when the plain open fails for a reason other than the format and no
        /// password works; ScanWorkbook then lists the file and stops.
        /// </summary>
        private bool DocProtected = false;
        /// <summary>The password that opened the workbook; set again as password-to-open on save.</summary>
        private string usedPassOpen = "";
        private bool IsDocumentDirty = false;
        /// <summary>Separator of folder and file name in reported paths; "/" on SharePoint.</summary>
        private string slash = "\\";
        private int intModerationStatus;

        /// <summary>Scans one local workbook (through AlphaFS when MMain.LongPathOpen).</summary>
        public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
        {
            // A false result means ultra-fast mode has already queued the row. The "n.a" URL marks
            // the file as local for ScanWorkbook.
            if (!StartScan(path, strFileName, strDirectoryName, lngFileSize, bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, "n.a"))
                return;
            // The read-only attribute is lifted before opening and put back in finally, even when
            // the scan fails.
            if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                fileChange.RemoteReadOnly(path);
            try
            {
                // The callback runs once per attempt, with null for the plain open or with options
                // that carry a password. Each call builds a new Workbook, and the long-path branch
                // closes its stream once the constructor returns.
                var w = OpenWorkbook(lo =>
                {
                    if (!MMain.LongPathOpen)
                        return lo == null ? new Aspose.Cells.Workbook(path) : new Aspose.Cells.Workbook(path, lo);
                    using (var fs = Alphaleonis.Win32.Filesystem.File.OpenRead(path))
                        return lo == null ? new Aspose.Cells.Workbook(fs) : new Aspose.Cells.Workbook(fs, lo);
                });
                // If no password worked, w is null, but DocProtected is then set and ScanWorkbook
                // returns before using it.
                ScanWorkbook(w, path, strFileName, strDirectoryName, lngFileSize, bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, "n.a");
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                MMain.ClearThread(gActiveDocument, path);
                ReportScanFailure(path, ex, strOwner, false);
            }
            finally
            {
                if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                    fileChange.SetReadOnly(path);
            }
        }

        /// <summary>Scans one workbook of a SharePoint library, downloaded through MMain.mainCtx.</summary>
        public void OpenDocumentScanSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string FileRef)
        {
            slash = "/";
            // The path doubles as the SharePoint URL, so the row carries it and ScanWorkbook
            // treats the file as a SharePoint file.
            if (!StartScan(path, strFileName, strDirectoryName, lngFileSize, bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path))
                return;
            try
            {
                // Downloaded once, so password retries don't fetch the file again.
                var memstr = new MemoryStream();
                // A raw # would end the URL at a fragment.
                var fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef.Replace("#", "%23"));
                fileInfo.Stream.CopyTo(memstr);
                fileInfo.Dispose();
                // Each attempt reads the downloaded copy from its start.
                var w = OpenWorkbook(lo =>
                {
                    memstr.Position = 0;
                    return lo == null ? new Aspose.Cells.Workbook(memstr) : new Aspose.Cells.Workbook(memstr, lo);
                });
                ScanWorkbook(w, path, strFileName, strDirectoryName, lngFileSize, bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                MMain.ClearThread(gActiveDocument, path);
                // true: the failed file is also taken out of MMain.sSharePointFilesClean.
                ReportScanFailure(path, ex, strOwner, true);
            }
        }

        /// <summary>
        /// Registers the document and zeroes the counters. In ultra-fast mode it queues the row with
        /// zero counts and the raw byte size, never opening the file, and returns false.
        /// </summary>
        private bool StartScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string spUrl)
        {
            try
            {
                // A fresh entry for each document, stamped with the current local time. A failure
                // here is swallowed and the scan goes on.
                gActiveDocument = new ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
            }
            NrHyperlinks = 0;
            NrOLE = 0;
            NrLinkSources = 0;
            NrPivotTables = 0;
            locHyperlinksCounter = 0;
            if (!MMain.UltraFastScan)
                return true;
            // Fast mode passes the raw byte count, not converted to the MMain.FileSize unit, and
            // QueueDocument writes zero counts.
            QueueDocument(strFileName, strDirectoryName, lngFileSize, bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
            MMain.ClearThread(gActiveDocument, path);
            // The document is cleared here, so the callers return at once.
            return false;
        }

        /// <summary>
        /// Opens through open(null), then on a password failure with each configured password:
        /// MMain.PasswordOpen, or entries 1, 3, 5 … of MMain.CPasswordsImportList. Returns null and
        /// leaves DocProtected set when none opens it; an unsupported format throws on.
        /// </summary>
        private Aspose.Cells.Workbook OpenWorkbook(Func<Aspose.Cells.LoadOptions, Aspose.Cells.Workbook> open)
        {
            DocProtected = false;
            try
            {
                return open(null);
            }
            catch (Aspose.Cells.CellsException ex) when (!ex.Message.Contains("This file's format is not supported"))
            {
                DocProtected = true;
            }
            // With multiple passwords the loop walks the list's odd indices up to its count, for
            // example 1, 3, 5 for a count of 6. Otherwise it runs once with MMain.PasswordOpen.
            int last = MMain.MultiplePasswords ? MMain.CPasswordsImportList.Count : 1;
            for (int i = 1; i <= last; i += 2)
            {
                string pass = MMain.MultiplePasswords ? Conversions.ToString(MMain.CPasswordsImportList[i]) : MMain.PasswordOpen;
                // Empty and null entries are not tried.
                if (string.IsNullOrEmpty(pass))
                    continue;
                try
                {
                    var w = open(new Aspose.Cells.LoadOptions { Password = pass });
                    // A password that opens the workbook clears the flag and is kept in
                    // usedPassOpen.
                    DocProtected = false;
                    usedPassOpen = pass;
                    return w;
                }
                catch (Aspose.Cells.CellsException ex)
                {
                }
            }
            // Reached only after the first catch, so DocProtected is still true.
            return null;
        }

        private void ScanWorkbook(Aspose.Cells.Workbook w, string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string spUrl)
        {
            if (DocProtected)
            {
                // Every space in the path is replaced by character 160 before the path is listed;
                // ReportScanFailure does the same.
                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner, "n.a");
                if (spUrl != "n.a")
                    MMain.sSharePointFilesClean.Remove(path);
                return;
            }
            // Counted before the skip test below, so workbooks without links still add to both
            // totals.
            MMain.ExcelCounter += 1;
            MMain.ExcelSizeCounter += lngFileSize;
            // These fill the Nr* counters that the row below copies.
            getHyperlinks(w, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
            getOLELinks(w, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
            getLinkSources(w, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
            getPivotTables(w, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
            // The & on bools does not short-circuit. The row is dropped only when the option is on
            // and all four counts are zero; the broken-link count is not checked.
            if (MMain.SkipFilesWithoutLinks & NrHyperlinks == 0 & NrOLE == 0 & NrLinkSources == 0 & NrPivotTables == 0)
                return;
            string strFileSize = "";
            // MMain.FileSize picks the unit: 1 is bytes, 2 KB, 3 MB and 4 GB, each rounded to two
            // places. For example, 1,572,864 bytes with 3 gives 1572864 / 1024 / 1024 = 1.5.
            switch (MMain.FileSize)
            {
                case 1: strFileSize = Conversions.ToString(lngFileSize); break;
                case 2: strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d, 2)); break;
                case 3: strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d, 2)); break;
                case 4: strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d / 1024d, 2)); break;
            }
            // The rounded size goes through a string and back to double, both under the current
            // culture.
            QueueDocument(strFileName, strDirectoryName, Conversions.ToDouble(strFileSize), bolIsReadOnly, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, spUrl);
        }

        private void QueueDocument(string strFileName, string strDirectoryName, double fileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string spUrl)
        {
            bool fast = MMain.UltraFastScan;
            gArrayFindDocuments = new ArrayFindDocuments();
            gArrayFindDocuments.Filename = strFileName;
            gArrayFindDocuments.NumberOfHyperlinks = fast ? 0 : NrHyperlinks;
            gArrayFindDocuments.NumberOfOLELinks = fast ? 0 : NrOLE;
            gArrayFindDocuments.NumberOfLinkSources = fast ? 0 : NrLinkSources;
            gArrayFindDocuments.NumberOfPivotTables = fast ? 0 : NrPivotTables;
            gArrayFindDocuments.BrokenLinksCounter = fast ? 0 : NrBrokenLinksCounter;
            gArrayFindDocuments.Folder = strDirectoryName;
            gArrayFindDocuments.FileSize = fileSize;
            gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
            // A date string that doesn't parse is replaced by the current time; the same holds for
            // the access date.
            gArrayFindDocuments.LastModificationDate = Information.IsDate(strLastModificationDate) ? Conversions.ToDate(strLastModificationDate) : DateAndTime.Now;
            gArrayFindDocuments.LastAccessDate = Information.IsDate(strLastAccessedDate) ? Conversions.ToDate(strLastAccessedDate) : DateAndTime.Now;
            gArrayFindDocuments.Owner = strOwner;
            gArrayFindDocuments.Extension = strExtension;
            gArrayFindDocuments.TemplateName = "n.a";
            gArrayFindDocuments.TemplatePath = "n.a";
            gArrayFindDocuments.SharePointURL = spUrl;
            // Handed to the shared queue, then the field is cleared so that this instance no
            // longer refers to the queued row.
            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
            gArrayFindDocuments = null;
        }

        private void ReportScanFailure(string path, Exception ex, string strOwner, bool sharePoint)
        {
            // The unsupported-format message is replaced by a longer text; any other message is
            // listed as it stands.
            string message = ex.Message.Contains("This file's format is not supported")
                ? "This file's format is not supported (probably Excel version before Excel 2000)" : ex.Message;
            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), message, strOwner, "n.a");
            if (sharePoint)
                MMain.sSharePointFilesClean.Remove(path);
        }
    }
}
