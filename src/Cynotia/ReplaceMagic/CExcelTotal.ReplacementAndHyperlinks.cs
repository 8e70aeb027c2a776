/*
 * Opens one Excel workbook, runs the selected replacement passes over it and writes it back in a
 * format chosen from its extension; it also collects every cell and shape hyperlink of a workbook
 * into result records. OpenDocumentReplacement first loads the file, then retries with one or more
 * passwords if loading failed for any reason other than an unsupported format. Once the workbook
 * is open it calls the update methods for each enabled target, and saves only when preview is off
 * and the workbook is marked dirty. The class-level counters, the shared gHyperlink record and the
 * trial counters are all reset or advanced here and read by the other parts of the class.
 * getHyperlinks walks worksheets in order, handling cell hyperlinks before shape hyperlinks, and
 * pushes each record onto the shared hyperlink queue.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using Cynotia.ReplaceMagic.GridArrays;
using Cynotia.ReplaceMagic.ResultCollections;

namespace Cynotia.ReplaceMagic
{
    public partial class CExcelTotal
    {
        /// <summary>
        /// Loads the workbook at path, applies each enabled replacement pass, and saves it in
        /// place. Every failure is caught and recorded through BadFilesAdding instead of being
        /// thrown to the caller, so one bad file does not stop a batch.
        /// </summary>
        public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool inFormulas, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
        {
            // Holds the stream used only when long-path opening is on; it is closed and set to
            // null after each load or save so the path is free for the next open.
            FileStream fs = null;
            Aspose.Cells.Workbook w = null;

            // backup changes to document
            if (CreateBackup & !BackupOnlyChangedDocs)
            {
                // backup original document
                Cynotia.ReplaceMagic.MMain.BackupDocument(BackupExtension, path);
            }
            // change readonly document
            if (Cynotia.ReplaceMagic.MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
            {
                // The read-only attribute is dealt with before opening so that the later save can
                // write to the file. It is set again once processing of the file ends.
                fileChange.RemoteReadOnly(path);
            }
            // Used twice: as a 1-based index into the password list while trying passwords, and
            // then advanced by one once the workbook has opened.
            int changeCounter = 0;
            new cResultCollections();

            // keep track of which files are being modified
            try
            {
                // Registers the file in the shared active-documents collection with its path and
                // the time it was opened; ClearThread is later called with this same object on
                // every exit path.
                gActiveDocument = new ArrayActiveDocuments();
                // filename and path of current open document
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
                // Registration failures are swallowed, so processing goes on even if the file
                // could not be listed as active.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Per-file counters for hyperlinks, OLE objects, link sources and pivot tables start
            // from zero here, so the values left by the previous workbook are not carried over.
            NrHyperlinks = 0;
            NrOLE = 0;
            NrLinkSources = 0;
            NrPivotTables = 0;

            // Resets the trial limit on link checks, so the limit of ten checks in getHyperlinks
            // applies to each workbook separately.
            this.locHyperlinksCounter = 0;



            try
            {
                try
                {
                    if (MMain.LongPathOpen)
                    {
                        // With long-path opening the workbook is loaded from a stream, and the
                        // stream is closed right after the constructor returns so the file can be
                        // reopened later for the password retry or the save.
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                        w = new Aspose.Cells.Workbook(fs);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        // Without long-path opening the library opens the path itself.
                        w = new Aspose.Cells.Workbook(path);
                    }
                }
                catch (Aspose.Cells.CellsException e)
                {
                    ProjectData.SetProjectError(e);
                    var ex = e;
                    // The exception message decides the case: any load error other than an
                    // unsupported format is taken to mean the workbook is protected, and the
                    // password retry below then handles it.
                    if (!ex.Message.Contains("This file's format is not supported"))
                    {
                        this.DocProtected = true;
                    }
                    else
                    {
                        // An unsupported format ends processing at once; spaces in the logged path
                        // are replaced by non-breaking spaces (character 160), the stream is
                        // released and the active-document entry is cleared before the early
                        // return.
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "This file's format is not supported (probably Excel version before Excel 2000)", strOwner, "n.a");
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                        MMain.ClearThread(gActiveDocument, path);
                        ProjectData.ClearProjectError();
                        return;
                    }
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }

                    ProjectData.ClearProjectError();
                }

                // The retry runs only when the first load marked the workbook protected and there
                // is either a single open password or a password list to try; with neither, the
                // file is reported as password protected further down.
                if (DocProtected & (MMain.PasswordOpen.Length > 0 | MMain.MultiplePasswords))
                {
                    w = null;
                    try
                    {
                        // A fresh stream is needed because the stream used for the first attempt
                        // was already closed.
                        if (MMain.LongPathOpen)
                        {
                            fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                        }
                        if (MMain.MultiplePasswords == true)
                        {
                            // The list is read from index 1 and then every second entry, so with
                            // Count = 5 indexes 1, 3 and 5 are tried, and with Count = 4 only 1
                            // and 3 are tried.
                            int list_max = MMain.CPasswordsImportList.Count;
                            changeCounter = 1;
                            while ((changeCounter <= list_max))
                            {
                                try
                                {
                                    var loadoptions = new Aspose.Cells.LoadOptions();
                                    loadoptions.Password = Conversions.ToString(MMain.CPasswordsImportList[changeCounter]);
                                    try
                                    {
                                        if (MMain.LongPathOpen)
                                        {
                                            w = new Aspose.Cells.Workbook(fs, loadoptions);
                                        }
                                        else
                                        {
                                            w = new Aspose.Cells.Workbook(path, loadoptions);
                                        }
                                        // On the first password that loads, the protected flag is
                                        // cleared and the password is kept in usedPassOpen so the
                                        // save can reapply it; the break stops further attempts.
                                        DocProtected = false;
                                        usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[changeCounter]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        // A failed attempt drops any partial workbook, and for
                                        // long paths the stream is reopened so the next password
                                        // is tried against a new stream that starts at the
                                        // beginning of the file.
                                        w = null;
                                        if (MMain.LongPathOpen)
                                        {
                                            fs.Dispose();
                                            fs = null;
                                            fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                                        }
                                        ProjectData.ClearProjectError();
                                    }
                                }
                                catch (Aspose.Cells.CellsException e)
                                {
                                    ProjectData.SetProjectError(e);
                                    var ex = e;
                                    DocProtected = true;
                                    ProjectData.ClearProjectError();
                                }

                                // Steps over one list entry each time, which gives the odd-index
                                // sequence described above.
                                changeCounter = changeCounter + 2;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Single-password mode makes one attempt with MMain.PasswordOpen;
                                // if it fails the workbook stays protected and is reported as
                                // such.
                                var loadoptions = new Aspose.Cells.LoadOptions();
                                loadoptions.Password = MMain.PasswordOpen;
                                if (MMain.LongPathOpen)
                                {
                                    w = new Aspose.Cells.Workbook(fs, loadoptions);
                                }
                                else
                                {
                                    w = new Aspose.Cells.Workbook(path, loadoptions);
                                }

                                DocProtected = false;
                                usedPassOpen = MMain.PasswordOpen;
                            }
                            catch (Aspose.Cells.CellsException e)
                            {
                                ProjectData.SetProjectError(e);
                                var ex = e;
                                DocProtected = true;
                                ProjectData.ClearProjectError();
                            }
                        }

                        // The retry stream is released whether or not a password worked, because
                        // the save opens its own stream.
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while opening the retry stream are swallowed; the stream is
                        // closed and the workbook keeps its protected state.
                        ProjectData.SetProjectError(ex);
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                        ProjectData.ClearProjectError();
                    }
                }
                // Only an opened workbook adds to the global Excel file count and size total; the
                // checked addition throws on overflow, and that exception reaches the outer catch
                // and is reported as a bad file.
                if (!DocProtected)
                {
                    changeCounter = changeCounter + 1;
                    MMain.ExcelCounter = MMain.ExcelCounter + 1L;
                    MMain.ExcelSizeCounter = checked(MMain.ExcelSizeCounter + lngFileSize);
                    // Each pass is run only when its switch is on, in a fixed order from
                    // hyperlinks to VBA; every pass gets empty date fields and "n.a" as its path.
                    if (InHyperlinks)
                        updateHyperlinks(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (InOLEObjects)
                        updateOLELinks(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (InLinkSources)
                        updateLinkSources(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (InTables)
                        updatePivotTables(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (InText)
                        updateText(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inFormulas)
                        updateFormulas(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inHeader)
                        updateHeader(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inFooter)
                        updateFooter(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inComment)
                        updateComment(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inDocumentProperties)
                        updateDocumentProperties(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    if (inVBA)
                        updateVBA(w, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                }
                else
                {
                    // Reached when loading failed even after the password attempts, or when no
                    // password was available to try.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner, "n.a");
                }

                // Writing happens only outside preview mode and only if the workbook was flagged
                // dirty, so a file with no matches is never rewritten.
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    // backup changes to document
                    if (CreateBackup & BackupOnlyChangedDocs)
                    {
                        // backup original document
                        Cynotia.ReplaceMagic.MMain.BackupDocument(BackupExtension, path);
                    }
                    // save document
                    string currentExt = Path.GetExtension(path);
                    // Excel 97-2003 is the fallback, so an extension not matched below, such as
                    // ".xlt", is saved in that format.
                    Aspose.Cells.SaveFormat saveFormat = Aspose.Cells.SaveFormat.Excel97To2003;

                    // detect filetype
                    string lowerExt = Strings.LCase(currentExt);
                    // The extension is lowercased first, so ".XLSX" becomes ".xlsx" and is saved
                    // as Xlsx.
                    if (Operators.CompareString(lowerExt, ".xls", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Excel97To2003;
                    else if (Operators.CompareString(lowerExt, ".xlam", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xlam;
                    else if (Operators.CompareString(lowerExt, ".xlsb", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xlsb;
                    else if (Operators.CompareString(lowerExt, ".xlsm", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xlsm;
                    else if (Operators.CompareString(lowerExt, ".xlsx", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xlsx;
                    else if (Operators.CompareString(lowerExt, ".xltm", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xltm;
                    else if (Operators.CompareString(lowerExt, ".xltx", false) == 0)
                        saveFormat = Aspose.Cells.SaveFormat.Xltx;
                    // A workbook that was opened with a password is saved with that same password,
                    // so it stays protected after the rewrite.
                    if (Operators.CompareString(usedPassOpen, "", false) != 0)
                        w.Settings.Password = usedPassOpen;
                    if (MMain.LongPathOpen)
                    {
                        // OpenOrCreate does not truncate, so the length is set to zero first;
                        // otherwise a smaller saved workbook would leave old bytes at the end of
                        // the file.
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                        fs.SetLength(0L);

                        w.Save(fs, saveFormat);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        w.Save(path, saveFormat);
                    }
                    // change readonly document
                    if (Cynotia.ReplaceMagic.MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                    {
                        // The read-only attribute is put back right after the save, and fileChange
                        // is then set to null so the finally block does not apply it a second
                        // time.
                        fileChange.SetReadOnly(path);
                    }
                    fileChange = null;
                    MMain.LoopCounter = MMain.LoopCounter + 1;
                }

                // Releases the workbook and calls ClearThread with the active-document entry; the
                // catch below makes the same ClearThread call, so it happens whether or not
                // processing succeeded.
                w = null;

                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                MMain.ClearThread(gActiveDocument, path);

                try
                {
                    // The detected format is used only to name an unsupported format in the
                    // report; any other error is recorded with its own message.
                    var fi = Aspose.Cells.FileFormatUtil.DetectFileFormat(path);
                    if (Strings.StrComp(ex.Message, "This file's format is not supported or you don't specify a correct format.") == 0)
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "ReplaceMagic does not support format:" + fi.FileFormatType.ToString(), strOwner, "n.a");
                    }
                    else
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    }
                }
                catch (Exception ex2)
                {
                    // If format detection itself throws, that second error's message is what gets
                    // recorded.
                    ProjectData.SetProjectError(ex2);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex2.Message, strOwner, "n.a");
                    ProjectData.ClearProjectError();
                }
                // A stream still open from a load or save that failed partway is closed here.
                if (fs != null)
                    fs.Dispose();
                fs = null;
                ProjectData.ClearProjectError();
            }
            finally
            {
                // change readonly document back when the save path did not already do it
                if (Cynotia.ReplaceMagic.MMain.ChangeReadOnlyDocuments & bolIsReadOnly && fileChange != null)
                {
                    // Runs on every exit path that did not already restore the attribute,
                    // including early returns and failures.
                    fileChange.SetReadOnly(path);
                }
            }
        }

        /// <summary>
        /// Builds one record per hyperlink found in the workbook, covering cell hyperlinks first
        /// and then hyperlinks attached to shapes, and queues each record on MMain.myTSCHyperlinks.
        /// A value that cannot be read is stored as "n.a" instead of ending the scan.
        /// </summary>
        public void getHyperlinks(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            foreach (Aspose.Cells.Worksheet currentWorksheet in officeDocument.Worksheets)
            {
                string wc = currentWorksheet.Name;
                foreach (Aspose.Cells.Hyperlink currentHyperlink in currentWorksheet.Hyperlinks)
                {
                    // gHyperlink is a shared field that is filled, queued and then set to null for
                    // each cell hyperlink.
                    gHyperlink = new ArrayHyperlinks();
                    string txt;
                    try
                    {
                        txt = currentHyperlink.TextToDisplay;
                    }
                    catch (Exception ex_hyper1)
                    {
                        ProjectData.SetProjectError(ex_hyper1);
                        txt = "n.a";
                        ProjectData.ClearProjectError();
                    }
                    string position;
                    try
                    {
                        // In trial status only the first three positions are extracted;
                        // locExcelPositionsH is not reset in this method, so the count runs across
                        // calls.
                        if (Strings.StrComp(MMain.LStatus, "Trial", Microsoft.VisualBasic.Constants.vbBinaryCompare) == 0)
                        {
                            if (locExcelPositionsH < 3)
                            {
                                // Takes the text between the first "(" and the next ")" of the
                                // area's string form; for a string like "Area(A1:B2)" this gives
                                // "A1:B2". A string without parentheses throws, and the catch
                                // stores "n.a".
                                position = currentHyperlink.Area.ToString().Substring(checked(currentHyperlink.Area.ToString().IndexOf("(") + 1)).Substring(0, currentHyperlink.Area.ToString().Substring(checked(currentHyperlink.Area.ToString().IndexOf("(") + 1)).IndexOf(")"));
                                locExcelPositionsH = checked(locExcelPositionsH + 1);
                            }
                            else
                            {
                                position = "TRIAL limit reached, purchase ReplaceMagic";
                            }
                        }
                        else
                        {
                            position = currentHyperlink.Area.ToString().Substring(checked(currentHyperlink.Area.ToString().IndexOf("(") + 1)).Substring(0, currentHyperlink.Area.ToString().Substring(checked(currentHyperlink.Area.ToString().IndexOf("(") + 1)).IndexOf(")"));
                        }
                    }
                    catch (Exception ex_hyper2)
                    {
                        ProjectData.SetProjectError(ex_hyper2);
                        position = "n.a";
                        ProjectData.ClearProjectError();
                    }
                    string adres;
                    try
                    {
                        // A null address is stored as "n.a", so the link check and the database
                        // insert never receive null.
                        adres = currentHyperlink.Address;
                        if (adres == null)
                            adres = "n.a";
                    }
                    catch (Exception ex_hyper3)
                    {
                        ProjectData.SetProjectError(ex_hyper3);
                        adres = "n.a";
                        ProjectData.ClearProjectError();
                    }

                    gHyperlink.LinkTitle = txt;
                    gHyperlink.Hyperlink = adres;

                    // Links are checked when either existence checking or broken-link checking is
                    // on; otherwise the record is marked "No check".
                    if (Cynotia.ReplaceMagic.MMain.HyperlinkExists | Cynotia.ReplaceMagic.MMain.CheckBrokenLinks)
                    {
                        if (Strings.StrComp(MMain.LStatus, "Trial", Microsoft.VisualBasic.Constants.vbBinaryCompare) == 0)
                        {
                            // In trial status at most ten links per workbook are checked, counted
                            // by locHyperlinksCounter, which OpenDocumentReplacement resets for
                            // each file; later links get the trial message.
                            if (locHyperlinksCounter < 10)
                            {
                                gHyperlink.HyperlinkExists = Cynotia.ReplaceMagic.MMain.CheckLinks(adres, strDirectoryName, slash);
                                try
                                {
                                    // A result starting with "Broken link" adds to the broken
                                    // count; a null result makes StartsWith throw, and the catch
                                    // counts that link as broken as well.
                                    if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                    {
                                        NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                    ProjectData.ClearProjectError();
                                }
                                locHyperlinksCounter = checked(locHyperlinksCounter + 1);
                            }
                            else
                            {
                                gHyperlink.HyperlinkExists = "TRIAL limit reached, purchase ReplaceMagic";
                            }
                        }
                        else
                        {
                            gHyperlink.HyperlinkExists = Cynotia.ReplaceMagic.MMain.CheckLinks(adres, strDirectoryName, slash);
                            try
                            {
                                if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                {
                                    NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                }
                            }
                            catch (Exception hyper_ex2)
                            {
                                ProjectData.SetProjectError(hyper_ex2);
                                NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                    else
                    {
                        gHyperlink.HyperlinkExists = "No check";
                    }
                    // The position combines the extracted range and the sheet name, for example
                    // "A1:B2 (Sheet1)".
                    gHyperlink.Position = position + " (" + wc + ")";
                    gHyperlink.Filename = strFileName;
                    gHyperlink.Folder = strDirectoryName;
                    gHyperlink.Extension = strExtension;
                    gHyperlink.LastModificationDate = strLastModificationDate;
                    gHyperlink.LastAccessDate = strLastAccessedDate;
                    gHyperlink.Owner = strOwner;
                    // SharePointURL receives the path argument, which defaults to "n.a" for local
                    // files.
                    gHyperlink.SharePointURL = path;
                    try
                    {
                        // Cell hyperlinks are queued even when the address is "n.a"; only shape
                        // hyperlinks are filtered below.
                        Cynotia.ReplaceMagic.MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                    // insert in database

                    if (MMain.PrepareForMigration)
                    {
                        try
                        {
                            // With migration preparation on, the link is stored under type "HPL"
                            // with a key made by sha_1 from the folder, separator and file name,
                            // so every link from one file shares one key.
                            DBWork.InsertLink("HPL", Conversions.ToString(Cynotia.ReplaceMagic.MMain.sha_1(strDirectoryName + slash + strFileName)), adres, true);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                    // The per-workbook count and the global Excel hyperlink count both go up for
                    // every cell hyperlink.
                    NrHyperlinks = checked(NrHyperlinks + 1);
                    Cynotia.ReplaceMagic.MMain.ExcelHyperlinksCounter = checked(Cynotia.ReplaceMagic.MMain.ExcelHyperlinksCounter + 1);
                    gHyperlink = null;
                }

                foreach (Aspose.Cells.Drawing.Shape currentShape in currentWorksheet.Shapes)
                {

                    // Only shapes that carry a hyperlink object produce a record.
                    if (currentShape.Hyperlink is object)
                    {
                        gHyperlink = new ArrayHyperlinks();


                        string txt;
                        // Shape hyperlinks are read without try blocks; only a null display text
                        // or address is replaced by "n.a".
                        if (currentShape.Hyperlink.TextToDisplay is object)
                        {
                            txt = currentShape.Hyperlink.TextToDisplay;
                        }
                        else
                        {
                            txt = "n.a";
                        }
                        string adres;
                        adres = currentShape.Hyperlink.Address;
                        if (adres == null)
                            adres = "n.a";
                        gHyperlink.LinkTitle = txt;
                        gHyperlink.Hyperlink = adres;
                        if (Cynotia.ReplaceMagic.MMain.HyperlinkExists | Cynotia.ReplaceMagic.MMain.CheckBrokenLinks)
                        {
                            if (Strings.StrComp(MMain.LStatus, "Trial", Microsoft.VisualBasic.Constants.vbBinaryCompare) == 0)
                            {
                                if (locHyperlinksCounter < 10)
                                {
                                    gHyperlink.HyperlinkExists = Cynotia.ReplaceMagic.MMain.CheckLinks(adres, strDirectoryName, slash);
                                    try
                                    {
                                        if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                        {
                                            NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                        ProjectData.ClearProjectError();
                                    }
                                    locHyperlinksCounter = checked(locHyperlinksCounter + 1);
                                }
                                else
                                {
                                    gHyperlink.HyperlinkExists = "TRIAL limit reached, purchase ReplaceMagic";
                                }
                            }
                            else
                            {
                                gHyperlink.HyperlinkExists = Cynotia.ReplaceMagic.MMain.CheckLinks(adres, strDirectoryName, slash);
                                try
                                {
                                    if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                    {
                                        NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                    }
                                }
                                catch (Exception h2_ex)
                                {
                                    ProjectData.SetProjectError(h2_ex);
                                    NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                        else
                        {
                            gHyperlink.HyperlinkExists = "No check";
                        }
                        // Shape records carry only the sheet name as position, because no cell
                        // range is extracted for them.
                        gHyperlink.Position = wc;
                        gHyperlink.Filename = strFileName;
                        gHyperlink.Folder = strDirectoryName;
                        gHyperlink.Extension = strExtension;
                        gHyperlink.LastModificationDate = strLastModificationDate;
                        gHyperlink.LastAccessDate = strLastAccessedDate;
                        gHyperlink.Owner = strOwner;
                        gHyperlink.SharePointURL = path;
                        // prevent empty links from being added to excel
                        if (Strings.StrComp(adres, "n.a", Microsoft.VisualBasic.Constants.vbBinaryCompare) != 0)
                        {
                            try
                            {
                                Cynotia.ReplaceMagic.MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                            // insert in database

                            if (MMain.PrepareForMigration)
                            {
                                try
                                {
                                    DBWork.InsertLink("HPL", Conversions.ToString(Cynotia.ReplaceMagic.MMain.sha_1(strDirectoryName + slash + strFileName)), adres, true);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }

                            NrHyperlinks = checked(NrHyperlinks + 1);
                            Cynotia.ReplaceMagic.MMain.ExcelHyperlinksCounter = checked(Cynotia.ReplaceMagic.MMain.ExcelHyperlinksCounter + 1);
                            gHyperlink = null;
                        }
                    }
                }
            }
        }
    }
}
