/*
 * Scans Aspose.Note notebook files, read from disk or downloaded from a SharePoint library, and
 * reports their hyperlinks and file metadata. It can also rewrite link addresses, link display
 * text and plain text with the find/replace pairs held in MMain.C. The scan methods register the
 * file as active, load it, call getHyperlinks to enqueue each link and count it, then enqueue one
 * summary row on MMain.myTSCFindDocuments. The replacement methods call updateHyperlinks and
 * updateText instead, and write the file back only when one of them set IsDocumentDirty and
 * MMain.ReplacePreview is off. Per-document counters are zeroed at the start of each open method,
 * and results and problems go to shared MMain queues, counters and MMain.BadFilesAdding.
 */
using System;
using System.IO;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Cynotia.ReplaceMagic.DocuHelpers;
using Cynotia.ReplaceMagic.GridArrays;
using Cynotia.ReplaceMagic.ResultCollections;

namespace Cynotia.ReplaceMagic
{
    public class cOneNoteTotal
    {
        /// <summary>
        /// Supplies ReplaceString, which updateText and updateHyperlinks call once per find/replace
        /// pair. The callers treat any difference between the returned string and the input as a
        /// match.
        /// </summary>
        private readonly ReplacementFactory dh;
        /// <summary>
        /// Counts link checks done in the trial branch of getHyperlinks. The open methods reset it
        /// to 0, so the limit of 10 checks applies per document and is shared by image links and
        /// text links.
        /// </summary>
        private int locHyperlinksCounter;
        /// <summary>
        /// Used only by getHyperlinks when MMain.PrepareForMigration is set, to store each found
        /// link under a key built by MMain.sha_1 from the folder, separator and file name.
        /// </summary>
        private readonly cDBWork DBWork;
        /// <summary>
        /// Working record for one found link: getHyperlinks creates it, fills it, enqueues it on
        /// MMain.myTSCHyperlinks and then sets the field back to null.
        /// </summary>
        private ArrayHyperlinks gHyperlink;
        /// <summary>
        /// Per-document summary row. It is created in the constructor, filled by the scan methods
        /// and enqueued on MMain.myTSCFindDocuments.
        /// </summary>
        private ArrayFindDocuments gArrayFindDocuments;
        /// <summary>
        /// Working record for one applied change. The update methods create a fresh instance per
        /// change, enqueue it on MMain.myTSCSearchReplace and drop the reference.
        /// </summary>
        private ArraySearchReplace gArraySearchReplace;
        /// <summary>
        /// Replaced by each open method with a new entry holding the path and a timestamp. That
        /// same instance is later passed to MMain.ClearThread, which pairs the removal with the
        /// earlier Add.
        /// </summary>
        private ArrayActiveDocuments gActiveDocument;
        /// <summary>
        /// Clears the read-only attribute before a local file is opened and sets it again
        /// afterwards, when MMain.ChangeReadOnlyDocuments is on and the file was read-only.
        /// </summary>
        private cFileWork fileChange;
        /// <summary>
        /// Set to true by updateText and updateHyperlinks whenever they apply a change. The
        /// replacement methods read it to decide whether to save and to choose between check-in and
        /// undoing the check-out, and the SharePoint replacement method returns it.
        /// </summary>
        private bool IsDocumentDirty;
        private bool DocProtected;
        /// <summary>
        /// Per-document link count, reset by each open method. getHyperlinks adds one per link
        /// found, and updateHyperlinks adds one per address change it applies. The scan methods
        /// copy it into the summary row and test it for MMain.SkipFilesWithoutLinks.
        /// </summary>
        private int NrHyperlinks;
        /// <summary>
        /// Incremented by getHyperlinks for each check whose result starts with "Broken link", and
        /// also when reading that result throws. The scan methods copy it into the summary's
        /// BrokenLinksCounter.
        /// </summary>
        private int NrBrokenLinksCounter;
        /// <summary>
        /// Separator placed between folder and file name in records and error lines, and passed to
        /// MMain.CheckLinks. The constructor sets a backslash, and only the two SharePoint open
        /// methods assign "/".
        /// </summary>
        private string slash;
        /// <summary>
        /// Holds the list item's _ModerationStatus as read before any change in
        /// OpenDocumentReplacementSharePoint. That stored value decides approval, unpublishing,
        /// republishing and the restore of the status after check-in.
        /// </summary>
        private int intModerationStatus;

        /// <summary>
        /// Creates the helpers and empty records once per instance. The separator starts as a
        /// backslash, the form used for file-system paths.
        /// </summary>
        public cOneNoteTotal()
        {
            dh = new ReplacementFactory();
            DBWork = new cDBWork();
            gArrayFindDocuments = new ArrayFindDocuments();
            gArraySearchReplace = new ArraySearchReplace();
            gActiveDocument = new ArrayActiveDocuments();
            fileChange = new cFileWork();
            IsDocumentDirty = false;
            DocProtected = false;
            NrHyperlinks = 0;
            NrBrokenLinksCounter = 0;
            slash = "\\";
        }

        public void OpenOneTocDocumentScan()
        {
        }

        /// <summary>
        /// Produces one summary row for a local notebook file. With MMain.UltraFastScan it records
        /// only the passed metadata with zero counts and returns without opening the file.
        /// Otherwise it loads the document, lets getHyperlinks enqueue and count each link,
        /// converts the size to the unit chosen by MMain.FileSize and enqueues the row. A load
        /// failure is reported through MMain.BadFilesAdding and no row is written, but
        /// MMain.ClearThread still runs and the finally block restores the read-only attribute.
        /// </summary>
        public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
        {
            int NrFilesInDirectory = 0;
            bool scanSuccess = true;

            try
            {
                // A new entry per call gives the active-document list a distinct object for each
                // file. If adding it fails, the exception is dropped and scanning continues.
                gActiveDocument = new ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
                // The Visual Basic runtime error state is set and cleared at once, so the
                // exception is swallowed without any report. Every catch block in this class
                // follows the same pattern.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Both counters must be zero before getHyperlinks runs. NrHyperlinks becomes the
            // summary's link count, and locHyperlinksCounter drives the per-document trial limit.
            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            // FAST SCAN: METADATA ONLY MODE
            if (MMain.UltraFastScan)
            {
                // The document is never opened in this mode, so every link count is zero. FileSize
                // takes the raw byte count here rather than the unit conversion used in the full
                // scan.
                gArrayFindDocuments.Filename = strFileName;
                gArrayFindDocuments.NumberOfHyperlinks = 0;
                gArrayFindDocuments.NumberOfOLELinks = 0;
                gArrayFindDocuments.NumberOfLinkSources = 0;
                gArrayFindDocuments.NumberOfPivotTables = 0;
                gArrayFindDocuments.BrokenLinksCounter = 0;
                gArrayFindDocuments.Folder = strDirectoryName;
                gArrayFindDocuments.FileSize = lngFileSize;
                gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();

                // Information.IsDate accepts the string before conversion. A value that does not
                // parse as a date is replaced by the current time, so the row always carries a
                // date.
                if (Information.IsDate(strLastModificationDate))
                {
                    gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                }
                else
                {
                    gArrayFindDocuments.LastModificationDate = DateTime.Now;
                }

                if (Information.IsDate(strLastAccessedDate))
                {
                    gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                }
                else
                {
                    gArrayFindDocuments.LastAccessDate = DateTime.Now;
                }

                gArrayFindDocuments.Owner = strOwner;
                gArrayFindDocuments.Extension = strExtension;
                // Template and SharePoint fields get the placeholder "n.a" because a local
                // notebook file has no template or library address.
                gArrayFindDocuments.TemplatePath = "n.a";
                gArrayFindDocuments.TemplateName = "n.a";
                gArrayFindDocuments.SharePointURL = "n.a";
                // The filled row is handed to the shared queue and the field is cleared.
                // MMain.ClearThread then removes the registered entry before the early return.
                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;
                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            // CHANGE READ-ONLY ATTRIBUTE
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
            {
                // The attribute is cleared before opening. It is set again after the scan, also
                // when the file cannot be opened.
                fileChange.RemoteReadOnly(path);
            }

            // Declared outside the try blocks so the inner catch can dispose a stream left open
            // when the document constructor throws.
            FileStream fs = null;

            try
            {
                // READ DOCUMENT
                var oneNote = default(Aspose.Note.Document);
                try
                {
                    // With MMain.LongPathOpen the file is read through a stream from Alphaleonis'
                    // File.OpenRead, and the stream is disposed right after the document is built.
                    // Otherwise Aspose.Note opens the path itself.
                    if (MMain.LongPathOpen)
                    {
                        fs = Alphaleonis.Win32.Filesystem.File.OpenRead(path);
                        oneNote = new Aspose.Note.Document(fs);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        oneNote = new Aspose.Note.Document(path);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    if (MMain.LongPathOpen)
                    {
                        // Runs only in long-path mode, where a stream may still be open from the
                        // failed load. The null-conditional call covers a failure in OpenRead
                        // itself.
                        fs?.Dispose();
                        fs = null;
                    }
                    // Each space in the logged path is replaced by Chr(160), a non-breaking space.
                    // Setting scanSuccess to false skips the counters, link extraction and summary
                    // row, but control still reaches MMain.ClearThread below.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    scanSuccess = false;
                    ProjectData.ClearProjectError();
                }

                if (scanSuccess)
                {
                    NrFilesInDirectory = checked(NrFilesInDirectory + 1);
                    // Global totals for notebook files and bytes. The checked additions throw
                    // OverflowException on overflow, and the outer catch then reports the file as
                    // bad.
                    MMain.OneNoteCounter = checked(MMain.OneNoteCounter + 1L);
                    MMain.OneNoteSizeCounter = checked(MMain.OneNoteSizeCounter + lngFileSize);
                    // Must run before the summary is filled, because it sets NrHyperlinks and
                    // NrBrokenLinksCounter. No path argument is passed, so each link record gets
                    // "n.a" as its SharePoint URL.
                    getHyperlinks(oneNote, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);

                    // FILE SIZE
                    string strFileSizeExt = "";
                    int intFileSize = MMain.FileSize;
                    switch (intFileSize)
                    {
                        case 1:
                            {
                                strFileSizeExt = Conversions.ToString(lngFileSize);
                                break;
                            }
                        case 2:
                            {
                                strFileSizeExt = Conversions.ToString(System.Math.Round((lngFileSize / 1024d), 2));
                                break;
                            }
                        case 3:
                            {
                                strFileSizeExt = Conversions.ToString(System.Math.Round((lngFileSize / 1024d / 1024), 2));
                                break;
                            }
                        case 4:
                            {
                                strFileSizeExt = Conversions.ToString(System.Math.Round((lngFileSize / 1024d / 1024 / 1024), 2));
                                break;
                            }
                    }

                    gArrayFindDocuments.Filename = strFileName;
                    // Only hyperlinks exist in these documents, so OLE links, link sources and
                    // pivot tables are written as zero.
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;
                    gArrayFindDocuments.Folder = strDirectoryName;
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSizeExt);
                    gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();

                    if (Information.IsDate(strLastModificationDate))
                    {
                        gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastModificationDate = DateTime.Now;
                    }

                    if (Information.IsDate(strLastAccessedDate))
                    {
                        gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastAccessDate = DateTime.Now;
                    }
                    gArrayFindDocuments.Owner = strOwner;
                    gArrayFindDocuments.Extension = strExtension;
                    gArrayFindDocuments.TemplatePath = "n.a";
                    gArrayFindDocuments.TemplateName = "n.a";
                    gArrayFindDocuments.SharePointURL = "n.a";
                    // With MMain.SkipFilesWithoutLinks, a document with zero links gets no summary
                    // row. It is still counted in the MMain.OneNote totals above.
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        if (NrHyperlinks != 0)
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }

                    // RESET READ-ONLY ATTRIBUTE
                    if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
                    {
                        fileChange.SetReadOnly(path);
                    }

                    // Releases this method's reference to the loaded document once its links and
                    // summary have been recorded.
                    oneNote = null;
                }

                // Reached both after a successful scan and after a load failure, because a failed
                // load only clears scanSuccess.
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                // Catches anything thrown after loading, such as counter overflow, link extraction
                // errors or the size conversion. It removes the active entry and reports the file
                // as bad.
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // RESET READ-ONLY ATTRIBUTE ALSO WHEN THE FILE COULD NOT BE OPENED
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
                {
                    // The finally block runs on every exit from the try, including errors, so a
                    // file made writable before the scan is set read-only again.
                    fileChange.SetReadOnly(path);
                }
            }
        }

        // OneNote has hyperlinks ONLY
        public void OpenDocumentScanSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string FileRef)
        {
            FileInformation fileInformation = default;
            int NrFilesInDirectory = 0;
            // Receives the whole download before Aspose.Note parses it, and is disposed on both
            // the success and the failure path of the inner try.
            var mem = new MemoryStream();
            // SharePoint paths use forward slashes. The value stays on the instance for later
            // calls until another method assigns it.
            slash = "/";
            bool scanSuccess = true;

            try
            {
                gActiveDocument = new ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            // FAST SCAN: METADATA ONLY MODE
            if (MMain.UltraFastScan)
            {
                gArrayFindDocuments.Filename = strFileName;
                gArrayFindDocuments.NumberOfHyperlinks = 0;
                gArrayFindDocuments.NumberOfOLELinks = 0;
                gArrayFindDocuments.NumberOfLinkSources = 0;
                gArrayFindDocuments.NumberOfPivotTables = 0;
                gArrayFindDocuments.BrokenLinksCounter = 0;
                gArrayFindDocuments.Folder = strDirectoryName;
                gArrayFindDocuments.FileSize = lngFileSize;
                gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
                if (Information.IsDate(strLastModificationDate))
                {
                    gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                }
                else
                {
                    gArrayFindDocuments.LastModificationDate = DateTime.Now;
                }

                if (Information.IsDate(strLastAccessedDate))
                {
                    gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                }
                else
                {
                    gArrayFindDocuments.LastAccessDate = DateTime.Now;
                }

                gArrayFindDocuments.Owner = strOwner;
                gArrayFindDocuments.Extension = strExtension;
                gArrayFindDocuments.TemplatePath = "n.a";
                gArrayFindDocuments.TemplateName = "n.a";
                // Unlike the local fast scan, the row keeps the SharePoint path as its URL.
                gArrayFindDocuments.SharePointURL = path;
                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;
                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            try
            {
                // READ DOCUMENT
                var officeDocument = default(Aspose.Note.Document);
                try
                {
                    // A '#' in a URL starts the fragment, so it is percent-encoded as %23 before
                    // the server-relative path is sent.
                    FileRef = FileRef.Replace("#", "%23");
                    fileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    // Copies the response byte by byte into mem. ReadByte returns -1 at end of
                    // stream, so the loop ends exactly at the last byte.
                    int bite = fileInformation.Stream.ReadByte();
                    while (bite != -1)
                    {
                        mem.WriteByte(checked((byte)bite));
                        bite = fileInformation.Stream.ReadByte();
                    }

                    // Writing left mem positioned at its end. Rewinding to 0 lets Aspose.Note read
                    // the document from its first byte.
                    mem.Position = 0L;
                    officeDocument = new Aspose.Note.Document(mem);
                    fileInformation.Dispose();
                    fileInformation = null;
                    mem.Dispose();
                    mem = null;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    // A file that cannot be read is also removed from MMain.sSharePointFilesClean,
                    // and the outer catch does the same for later failures.
                    MMain.sSharePointFilesClean.Remove(path);
                    scanSuccess = false;
                    fileInformation?.Dispose();
                    fileInformation = null;
                    mem.Dispose();
                    mem = null;
                    MMain.ClearThread(gActiveDocument, path);
                    ProjectData.ClearProjectError();
                    // Returns before the counters and the summary row. MMain.ClearThread has
                    // already run two lines above.
                    return;
                }

                if (scanSuccess)
                {
                    NrFilesInDirectory = checked(NrFilesInDirectory + 1);
                    MMain.OneNoteCounter = checked(MMain.OneNoteCounter + 1L);
                    MMain.OneNoteSizeCounter = checked(MMain.OneNoteSizeCounter + lngFileSize);
                    // As in the local scan, this fills NrHyperlinks and NrBrokenLinksCounter,
                    // which the summary below reads.
                    getHyperlinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);
                    string strFileSizeExt = "";
                    int intFileSize = MMain.FileSize;
                    switch (intFileSize)
                    {
                        case 1:
                            {
                                strFileSizeExt = lngFileSize.ToString();
                                break;
                            }
                        case 2:
                            {
                                strFileSizeExt = System.Math.Round(lngFileSize / 1024d, 2).ToString();
                                break;
                            }
                        case 3:
                            {
                                strFileSizeExt = System.Math.Round(lngFileSize / 1024d / 1024, 2).ToString();
                                break;
                            }
                        case 4:
                            {
                                strFileSizeExt = System.Math.Round(lngFileSize / 1024d / 1024 / 1024, 2).ToString();
                                break;
                            }
                    }

                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;
                    gArrayFindDocuments.Folder = strDirectoryName;
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSizeExt);
                    gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();

                    if (Information.IsDate(strLastModificationDate))
                    {
                        gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastModificationDate = DateTime.Now;
                    }

                    if (Information.IsDate(strLastAccessedDate))
                    {
                        gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastAccessDate = DateTime.Now;
                    }
                    gArrayFindDocuments.Owner = strOwner;
                    gArrayFindDocuments.Extension = strExtension;
                    gArrayFindDocuments.TemplatePath = "n.a";
                    gArrayFindDocuments.TemplateName = "n.a";
                    gArrayFindDocuments.SharePointURL = path;
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        if (NrHyperlinks != 0)
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }

                    officeDocument = null;
                }

                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                MMain.sSharePointFilesClean.Remove(path);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Applies the replacement pairs to one notebook file in a SharePoint library and returns
        /// whether anything changed. It reads library settings late-bound from file, downloads the
        /// document, and opens a second ClientContext on the item's site for check-out, check-in
        /// and list-item updates. After updateHyperlinks and updateText it uploads with
        /// SaveBinaryDirect, unless in preview or nothing changed. It then checks the file in or
        /// undoes its own check-out according to the library settings. It returns false when
        /// loading fails or when another user's check-out blocks editing.
        /// </summary>
        public bool OpenDocumentReplacementSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool inHyperlinks, bool inText, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner, string FileRef, object file)
        {
            DateTime LastModifiedDate = default;
            FieldUserValue Editor = default;
            FileInformation fileInformation = default;
            bool isDocumentChanged = false;
            int NrFilesInDirectory = 0;
            var CurrentFileVersion = new ResultCollections.cResultCollections();
            var mem = new MemoryStream();
            slash = "/";
            // file is read late-bound: LateGet fetches the named member at run time. These reads
            // sit outside any try block, so an exception from them reaches the caller before the
            // file is registered as active.
            bool isVersioningEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableVersioning", new object[0], null, null, null));
            bool isModeration = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableModeration", new object[0], null, null, null));
            bool isVersionMinor = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableMinorVersions", new object[0], null, null, null));
            bool isContentApproval = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableAttachments", new object[0], null, null, null));

            // CAPTURE DOCUMENT PROPERTIES
            if (MMain.SPLastModifiedDate)
            {
                DateTime Created = Conversions.ToDate(NewLateBinding.LateGet(file, null, "created", new object[0], null, null, null));
                DateTime LastModified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[0], null, null, null));
                // LastModifiedDate and Editor are kept so that, after check-in, the item's
                // Modified and Editor fields can be written back to these values.
                LastModifiedDate = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[0], null, null, null));
                FieldUserValue Author = (FieldUserValue)NewLateBinding.LateGet(file, null, "Author", new object[0], null, null, null);
                Editor = (FieldUserValue)NewLateBinding.LateGet(file, null, "Editor", new object[0], null, null, null);
                DateTime datePublished = Conversions.ToDate(NewLateBinding.LateGet(file, null, "SMLastModifiedDate", new object[0], null, null, null));
                int intLevel = Conversions.ToInteger(NewLateBinding.LateGet(file, null, "Level", new object[0], null, null, null)); // FileLevel
            }

            try
            {
                gActiveDocument = new ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            try
            {
                // READ DOCUMENT
                var officeDocument = default(Aspose.Note.Document);
                try
                {
                    // Runs any queued requests on MMain.mainCtx first, so the direct download
                    // starts with an empty request queue.
                    if (MMain.mainCtx.HasPendingRequest)
                        MMain.mainCtx.ExecuteQuery();
                    FileRef = FileRef.Replace("#", "%23");
                    fileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    int bite = fileInformation.Stream.ReadByte();
                    while (bite != -1)
                    {
                        mem.WriteByte(checked((byte)bite));
                        bite = fileInformation.Stream.ReadByte();
                    }

                    // Rewinds the filled buffer so Aspose.Note reads from the start. The same
                    // FileRef, with '#' already encoded, is reused for the upload below.
                    mem.Position = 0L;
                    officeDocument = new Aspose.Note.Document(mem);
                    fileInformation.Dispose();
                    fileInformation = null;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    fileInformation?.Dispose();
                    fileInformation = null;
                    mem.Dispose();
                    mem = null;
                    MMain.ClearThread(gActiveDocument, path);
                    ProjectData.ClearProjectError();
                    // A download or load failure is logged, the stream and response are disposed,
                    // the active entry is removed, and the method returns false.
                    return isDocumentChanged;
                }

                NrFilesInDirectory = checked(NrFilesInDirectory + 1);
                MMain.OneNoteCounter = checked(MMain.OneNoteCounter + 1L);
                MMain.OneNoteSizeCounter = checked(MMain.OneNoteSizeCounter + lngFileSize);
                // A separate context on the site URL taken from file carries the same credentials,
                // authentication mode and forms login as MMain.mainCtx. Check-out, check-in,
                // publishing and field updates go through it, while download and upload use
                // MMain.mainCtx.
                var _clientContext = new ClientContext(NewLateBinding.LateGet(file, null, "SiteURL", new object[0], null, null, null).ToString());
                _clientContext.Credentials = MMain.mainCtx.Credentials;
                _clientContext.AuthenticationMode = MMain.mainCtx.AuthenticationMode;
                _clientContext.FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo;
                bool checkedOut2 = false;
                // The file is located by the fileref value read from file, not by the FileRef
                // argument used for download and upload.
                var pathFromUri = ResourcePath.FromDecodedUrl(Conversions.ToString(NewLateBinding.LateGet(file, null, "fileref", new object[0], null, null, null)));
                var correctFile = _clientContext.Web.GetFileByServerRelativePath(pathFromUri);
                _clientContext.Load<Microsoft.SharePoint.Client.File>(correctFile);
                // The first round trip loads the file object, so CheckOutType can be tested below.
                _clientContext.ExecuteQuery();
                // FROM HERE WORKING ON ListItem:
                ListItem ItemFromDataOrigin = default;
                // A second round trip loads the file's list item, which gives access to
                // _ModerationStatus and later to the Editor and Modified fields.
                ItemFromDataOrigin = correctFile.ListItemAllFields;
                _clientContext.Load<ListItem>(ItemFromDataOrigin);
                _clientContext.ExecuteQuery();
                intModerationStatus = Conversions.ToInteger(ItemFromDataOrigin["_ModerationStatus"]);

                // APPROVE DOCUMENT IF NEEDED
                try
                {
                    // In C#, & binds tighter than |, so the test reads: moderation on, or
                    // versioning with minor versions on, and a stored status of 0 or 1. For
                    // example, with moderation off, versioning and minor versions on, and status
                    // 1, the item is set to status 2. Any failure here is ignored.
                    if ((isModeration | isVersioningEnabled & isVersionMinor) & (intModerationStatus == 0 | intModerationStatus == 1))
                    {
                        ItemFromDataOrigin["_ModerationStatus"] = 2;
                        ItemFromDataOrigin.Update();
                        _clientContext.ExecuteQuery();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // With check-out enabled, a file nobody holds is checked out by this method. A
                // file already checked out is either force-checked-in and then checked out again
                // (SPEnforceCheckIn), or rejected when its CheckedOutUserID is non-empty.
                if (MMain.SPReplaceMagicCheckOut)
                {
                    if (correctFile.CheckOutType == CheckOutType.None)
                    {
                        try
                        {
                            // Unpublishing happens only when versioning and minor versions are on,
                            // moderation is off and the stored status is 0. An error here is
                            // ignored, so the check-out below still runs.
                            if (isVersioningEnabled & isVersionMinor & !isModeration && intModerationStatus == 0)
                            {
                                correctFile.UnPublish("ReplaceMagic unpublish major version");
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        correctFile.CheckOut();
                        // checkedOut2 records that this method holds the check-out. After saving,
                        // it selects the check-in or undo blocks instead of the plain field-update
                        // branch.
                        checkedOut2 = true;
                        _clientContext.ExecuteQuery();
                    }
                    else
                    {
                        try
                        {
                            if (MMain.SPEnforceCheckIn)
                            {
                                if (correctFile.CheckOutType != CheckOutType.None)
                                {
                                    // An overwrite check-in ends the existing check-out, so the
                                    // file can be checked out again for this run.
                                    correctFile.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
                                    _clientContext.ExecuteQuery();
                                    try
                                    {
                                        if (isVersioningEnabled & isVersionMinor & !isModeration && intModerationStatus == 0)
                                        {
                                            correctFile.UnPublish("ReplaceMagic unpublish major version");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }

                                    correctFile.CheckOut();
                                    checkedOut2 = true;
                                    _clientContext.ExecuteQuery();
                                }
                            }
                            else if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null), "", false))
                            {
                                string tempText = "Document checked-out by " + Conversions.ToString(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null)) + " and cannot be changed!";
                                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), tempText, strOwner, "n.a");
                                isDocumentChanged = false;
                                IsDocumentDirty = false;
                                MMain.ClearThread(gActiveDocument, path);
                                return isDocumentChanged;
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                else if (MMain.SPEnforceCheckIn)
                {
                    try
                    {
                        if (correctFile.CheckOutType != CheckOutType.None)
                        {
                            correctFile.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
                            _clientContext.ExecuteQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
                else if (correctFile.CheckOutType != CheckOutType.None)
                {
                    string tempText = "Document checked-out by " + Conversions.ToString(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null)) + " and cannot be changed!";
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), tempText, strOwner, "n.a");
                    isDocumentChanged = false;
                    IsDocumentDirty = false;
                    MMain.ClearThread(gActiveDocument, path);
                    return isDocumentChanged;
                }

                if (inHyperlinks)
                {
                    // Passing path gives each change record the SharePoint URL. Hyperlinks are
                    // processed before plain text, so updateText sees the display text as already
                    // changed by updateHyperlinks.
                    updateHyperlinks(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                }

                if (inText)
                {
                    updateText(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                }

                // SAVE DOCUMENT
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    var memWrite = new MemoryStream();
                    officeDocument.Save(memWrite, Aspose.Note.SaveFormat.One);
                    memWrite.Position = 0L;
                    Microsoft.SharePoint.Client.File.SaveBinaryDirect(MMain.mainCtx, FileRef, memWrite, true);
                    MMain.LoopCounter = checked(MMain.LoopCounter + 1);
                    memWrite.Dispose();
                    memWrite = null;
                    officeDocument = null;
                }

                // Four separate try blocks follow, one for each library setup: none of the three
                // settings on, versioning without minor versions, versioning with minor versions,
                // and moderation. Their conditions exclude one another, so at most one block acts.
                // That block checks the file in when it was saved, or undoes the check-out in
                // preview or when nothing changed.
                if (checkedOut2)
                {
                    try
                    {
                        if (!isModeration & !isVersioningEnabled & !isVersionMinor)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & isVersioningEnabled)
                                {
                                    // SPVersioningType picks the check-in kind when
                                    // SPRequireVersioning is on: 0 gives a major check-in, 1 a
                                    // minor one, and 2 or any other value an overwrite.
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                // Check-in
                                _clientContext.Load(ItemFromDataOrigin);
                                _clientContext.ExecuteQuery();
                                if (MMain.SPLastModifiedDate) // Keep modified dates
                                {
                                    ItemFromDataOrigin["Editor"] = Editor;
                                    ItemFromDataOrigin["Modified"] = LastModifiedDate;
                                    ItemFromDataOrigin["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                    ItemFromDataOrigin.Update();
                                    _clientContext.ExecuteQuery();
                                }
                            }
                            else
                            {
                                correctFile.UndoCheckOut();
                                _clientContext.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the block undoes the check-out and reports the file. If
                        // UndoCheckOut or its ExecuteQuery throws, the exception leaves this catch
                        // and reaches the method's outer catch.
                        ProjectData.SetProjectError(ex);
                        correctFile.UndoCheckOut();
                        _clientContext.ExecuteQuery();
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // Versioning without minor versions and without moderation. The check-in
                        // and restore steps match the previous block, except that no moderation
                        // comment is written.
                        if (isVersioningEnabled & !isVersionMinor & !isModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & isVersioningEnabled)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                // Check-in
                                _clientContext.Load(ItemFromDataOrigin);
                                _clientContext.ExecuteQuery();
                                if (MMain.SPLastModifiedDate) // Keep modified dates
                                {
                                    ItemFromDataOrigin["Editor"] = Editor;
                                    ItemFromDataOrigin["Modified"] = LastModifiedDate;
                                    ItemFromDataOrigin.Update();
                                    _clientContext.ExecuteQuery();
                                }
                            }
                            else
                            {
                                correctFile.UndoCheckOut();
                                _clientContext.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        correctFile.UndoCheckOut();
                        _clientContext.ExecuteQuery();
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // Versioning with minor versions and without moderation, the same setup in
                        // which the method may have unpublished the file before check-out.
                        if (isVersioningEnabled & isVersionMinor & !isModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & isVersioningEnabled)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                // Check-in
                                _clientContext.Load(ItemFromDataOrigin);
                                _clientContext.ExecuteQuery();
                                if (MMain.SPLastModifiedDate) // Keep modified dates
                                {
                                    ItemFromDataOrigin["Editor"] = Editor;
                                    ItemFromDataOrigin["Modified"] = LastModifiedDate;
                                    ItemFromDataOrigin.Update();
                                    _clientContext.ExecuteQuery();
                                }

                                // If the item's stored status was 0 and SPKeepPublishStatus is on,
                                // the file is published again after check-in, which reverses the
                                // earlier unpublish.
                                if (intModerationStatus == 0 & MMain.SPKeepPublishStatus)
                                {
                                    // Set published status
                                    correctFile.Publish("ReplaceMagic published");
                                    _clientContext.Load(ItemFromDataOrigin);
                                    _clientContext.ExecuteQuery();
                                }
                            }
                            else
                            {
                                correctFile.UndoCheckOut();
                                _clientContext.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        correctFile.UndoCheckOut();
                        _clientContext.ExecuteQuery();
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // Moderation is on. After check-in and the date restore, a stored status
                        // other than 2 is written back as a string when SPKeepContentApproval is
                        // on. This reverses the change to 2 made before editing.
                        if (isModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & isVersioningEnabled)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    correctFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                // Check-in
                                _clientContext.Load(ItemFromDataOrigin);
                                _clientContext.ExecuteQuery();
                                if (MMain.SPLastModifiedDate) // Keep modified dates
                                {
                                    ItemFromDataOrigin["Editor"] = Editor;
                                    ItemFromDataOrigin["Modified"] = LastModifiedDate;
                                    ItemFromDataOrigin.Update();
                                    _clientContext.ExecuteQuery();
                                }

                                if (!(intModerationStatus == 2) & MMain.SPKeepContentApproval)
                                {
                                    ItemFromDataOrigin["_ModerationStatus"] = intModerationStatus.ToString();
                                    ItemFromDataOrigin["_ModerationComments"] = "ReplaceMagic replacement process - ContentApproval set";
                                    ItemFromDataOrigin.Update();
                                    _clientContext.ExecuteQuery();
                                }
                            }
                            else
                            {
                                correctFile.UndoCheckOut();
                                _clientContext.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        correctFile.UndoCheckOut();
                        _clientContext.ExecuteQuery();
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    // This method did not check the file out, so it only restores Editor and
                    // Modified after a saved change. A failure is reported with a fixed message
                    // about SharePoint roles instead of the exception text.
                    try
                    {
                        if (!MMain.ReplacePreview & IsDocumentDirty)
                        {
                            _clientContext.Load(ItemFromDataOrigin);
                            _clientContext.ExecuteQuery();
                            if (MMain.SPLastModifiedDate) // Keep modified dates
                            {
                                ItemFromDataOrigin["Editor"] = Editor;
                                ItemFromDataOrigin["Modified"] = LastModifiedDate;
                                ItemFromDataOrigin["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                ItemFromDataOrigin.Update();
                                _clientContext.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Problem to change last modification date, check SharePoint roles!", strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }
                }

                // The site context is disposed, and the result becomes IsDocumentDirty as left by
                // the update methods.
                _clientContext.Dispose();
                _clientContext = null;
                isDocumentChanged = IsDocumentDirty;
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                string errorMessage = ex.Message;
                // An exact 409 Conflict message is replaced by a text about the document being
                // checked out. Any message that contains "500" anywhere, for example "(500)
                // Internal Server Error", is replaced by a text about the library requiring
                // check-out.
                if (Operators.CompareString(errorMessage, "The remote server returned an error: (409) Conflict.", false) == 0)
                {
                    errorMessage = "Document checked-out and cannot be processed. ReplaceMagic might report that changes are done but in AdditionalInfo tab you'll see that document was not processed!";
                }

                if (errorMessage.Contains("500"))
                {
                    errorMessage = "Most likely Document Library requires check-out to allow editing of documents. Please check SharePoint settings and adjust ReplaceMagic configuration if needed (Should ReplaceMagic check-out/check-in documents?)!";
                }

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), errorMessage, strOwner, "n.a");
                ProjectData.ClearProjectError();
            }

            return isDocumentChanged;
        }

        /// <summary>
        /// Applies the replacement pairs to one local notebook file. A backup is made before
        /// editing when CreateBackup is set and BackupOnlyChangedDocs is not; otherwise the backup
        /// is taken just before a changed document is saved. The read-only attribute is cleared
        /// first and restored in the finally block. The file is written back only when a change was
        /// applied and MMain.ReplacePreview is off. A load failure is reported and the method
        /// returns, with the finally block still running.
        /// </summary>
        public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool inHyperlinks, bool inText, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
        {
            FileStream fs = null;

            // MAKE BACKUP?
            if (CreateBackup && !BackupOnlyChangedDocs)
            {
                MMain.BackupDocument(BackupExtension, path);
            }

            // CHANGE READ ONLY ATTRIBUTE MAKE IT WRITEABLE
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
            {
                fileChange.RemoteReadOnly(path);
            }

            int NrFilesInDirectory = 0;
            new ResultCollections.cResultCollections();
            try
            {
                gActiveDocument = new ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            try
            {
                // READ DOCUMENT
                var oneNote = default(Aspose.Note.Document);
                try
                {
                    if (MMain.LongPathOpen)
                    {
                        // In long-path mode the file is opened with FileMode.OpenOrCreate through
                        // Alphaleonis' File.Open. The stream is disposed once the document has
                        // been built from it.
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                        oneNote = new Aspose.Note.Document(fs);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        oneNote = new Aspose.Note.Document(path);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;
                    if (MMain.LongPathOpen)
                    {
                        fs?.Dispose();
                        fs = null;
                    }

                    MMain.ClearThread(gActiveDocument, path);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    ProjectData.ClearProjectError();
                    // The return still passes through the finally block, so the read-only
                    // attribute is restored after a failed load.
                    return;
                }

                NrFilesInDirectory = checked(NrFilesInDirectory + 1);
                MMain.OneNoteCounter = checked(MMain.OneNoteCounter + 1L);
                MMain.OneNoteSizeCounter = checked(MMain.OneNoteSizeCounter + lngFileSize);
                if (inHyperlinks)
                {
                    updateHyperlinks(oneNote, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                }

                if (inText)
                {
                    updateText(oneNote, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                }

                // Both operands of & are evaluated. A save needs preview off and at least one
                // change recorded in IsDocumentDirty.
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    if (CreateBackup && BackupOnlyChangedDocs)
                    {
                        MMain.BackupDocument(BackupExtension, path);
                    }

                    if (MMain.LongPathOpen)
                    {
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                        // Truncating to zero before saving means a shorter new document leaves
                        // none of the old file's bytes at the end.
                        fs.SetLength(0L);
                        oneNote.Save(fs, Aspose.Note.SaveFormat.One);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        oneNote.Save(path, Aspose.Note.SaveFormat.One);
                    }
                    // CHANGE READ ONLY ATTRIBUTE BACK TO READ-ONLY
                    if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
                    {
                        fileChange.SetReadOnly(path);
                    }

                    fileChange = new cFileWork();
                    // Counts the documents actually written back, shared with the SharePoint
                    // replacement path.
                    MMain.LoopCounter = checked(MMain.LoopCounter + 1);
                }

                oneNote = null;
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // RESET READ-ONLY ATTRIBUTE ALSO WHEN NOTHING WAS SAVED (PREVIEW, NO CHANGE, OPEN ERROR)
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
                {
                    fileChange.SetReadOnly(path);
                }
            }
        }

        /// <summary>
        /// Replaces plain text inside each RichText paragraph, one style run at a time. Each
        /// TextStyle's RunIndex is treated as the end of its run, and the text from iStartIndex up
        /// to that end is passed through the pairs in MMain.C. The pairs are read from index 1 in
        /// steps of 2: with Count 5 they are (C[1],C[2]) and (C[3],C[4]). Each change is applied to
        /// the paragraph and recorded as type "Text", and IsDocumentDirty is set.
        /// </summary>
        public void updateText(Aspose.Note.Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {
            string DocuTextLast = "";
            string DocuTextNew = "";
            int iStartIndex = 0;
            int iEndIndex = 0;
            int hyperlinkEndIndex = 0;

            // NOTE: TextRuns are between each hyperlink! rtTextstyle.RunIndex is (end) position!
            var richTextColl = officeDocument.GetChildNodes<Aspose.Note.RichText>();
            foreach (var richText in richTextColl)
            {
                var txtStyles = richText.Styles;
                foreach (Aspose.Note.TextStyle txtStyle in txtStyles)
                {
                    hyperlinkEndIndex = txtStyle.RunIndex;
                    // A RunIndex past the end of the paragraph is clamped to the text length, so
                    // Substring stays in range for the last run.
                    if (hyperlinkEndIndex > richText.Text.Length)
                        hyperlinkEndIndex = richText.Text.Length;
                    // The run is processed only when its end is not before the current start. For
                    // example, a start of 4 and a RunIndex of 8 in "see fish here" select "fish".
                    if (iStartIndex <= hyperlinkEndIndex)
                    {
                        DocuTextLast = richText.Text.Substring(iStartIndex, checked(hyperlinkEndIndex - iStartIndex));
                        int loopTo = checked(MMain.C.Count - 1);
                        // Each step reads one pair: MMain.C[counter] is the search value and
                        // MMain.C[counter + 1] the replacement. Each pair is tried against the
                        // current run text.
                        for (int counter = 1; counter <= loopTo; counter = checked(counter + 2))
                        {
                            DocuTextNew = dh.ReplaceString(DocuTextLast, Conversions.ToString(MMain.C[counter]), Conversions.ToString(MMain.C[checked(counter + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                            if (Operators.CompareString(DocuTextLast, DocuTextNew, false) != 0)
                            {
                                try
                                {
                                    // String.Replace substitutes each occurrence of the old run
                                    // text in the paragraph's full text.
                                    richText.Text = richText.Text.Replace(DocuTextLast, DocuTextNew);
                                    // For a hyperlink run, the run end moves to start plus the new
                                    // length: "fish" replaced by "salmon" at start 4 sets RunIndex
                                    // to 10. Other styles keep their RunIndex.
                                    if (txtStyle.IsHyperlink)
                                    {
                                        iEndIndex = checked(iStartIndex + DocuTextNew.Length);
                                        txtStyle.RunIndex = iEndIndex;
                                    }

                                    gArraySearchReplace = new ArraySearchReplace();
                                    gArraySearchReplace.OldValue = DocuTextLast;
                                    gArraySearchReplace.NewValue = DocuTextNew;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Text";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                    IsDocumentDirty = true;
                                    gArraySearchReplace = null;
                                    // Plain-text changes are counted in MMain.OneNoteOtherChanges,
                                    // separate from the hyperlink counters.
                                    MMain.OneNoteOtherChanges = checked(MMain.OneNoteOtherChanges + 1);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    // Unless MMain.TryCatchInfo is set, the failure is appended to
                                    // MMain.SearchReplaceProblem as a numbered line with the path
                                    // and the exception message.
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (OneNote: updateText):" + ex.Message + "\r\n";
                                    }

                                    ProjectData.ClearProjectError();
                                }

                                // Next use last replacement as base !!! To replace: fish fish aaa aaa zzz zzz
                                iStartIndex = txtStyle.RunIndex;
                                if (MMain.ContinueReplacements == false)
                                    break;
                                DocuTextLast = DocuTextNew;
                            }
                        }
                    }

                    // After each style, processed or not, the next run starts where this one
                    // ended.
                    iStartIndex = txtStyle.RunIndex;
                }

                // Run positions count from the start of each paragraph, so the start goes back to
                // 0 before the next RichText.
                iStartIndex = 0;
            }
        }

        /// <summary>
        /// Gets all Hyperlinks from any text position including <see cref="Aspose.Note.Image">Image</see> elements. Includes possibility to check if links exists.
        /// </summary>
        /// <param name="officeDocument"><see cref="Aspose.Note">Aspose.Note</see> document.</param>
        /// <param name="strFileName">Name of a document.</param>
        /// <param name="strDirectoryName">Path to a document.</param>
        /// <param name="strLastModificationDate">Date of the last modification of a document.</param>
        /// <param name="strLastAccessedDate">Date of the last access of a document.</param>
        /// <param name="strOwner">Owner of a document.</param>
        /// <param name="strExtension">Extension of a document.</param>
        /// <param name="path">If SharePoint/SharePoint Online, path to a document.</param>
        public void getHyperlinks(Aspose.Note.Document officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            // iStartIndex tracks where the current text run begins inside a paragraph. It advances
            // only on non-link styles and is reset for each paragraph.
            int iStartIndex = 0;
            int iEndIndex = 0;

            // Get all hyperlinks of all images in document
            var imagesColl = officeDocument.GetChildNodes<Aspose.Note.Image>();
            foreach (var imageElement in imagesColl)
            {
                // Only images whose HyperlinkUrl compares unequal to the empty string produce a
                // link record. An image without a link adds nothing to the counters.
                if (Operators.CompareString(imageElement.HyperlinkUrl, "", false) != 0)
                {
                    gHyperlink = new ArrayHyperlinks();
                    string linkTitle = "Image: n/a";
                    string linkHyperlink = imageElement.HyperlinkUrl;
                    if (linkHyperlink == null)
                        linkHyperlink = "n.a";
                    string strPosition = "n/a";
                    gHyperlink.LinkTitle = linkTitle;
                    gHyperlink.Hyperlink = linkHyperlink;
                    // A check runs when either MMain.HyperlinkExists or MMain.CheckBrokenLinks is
                    // set. When MMain.LStatus is "Trial", only the first 10 checks per document
                    // run. With 12 links, for example, the last 2 get the limit message, counting
                    // image links and text links together.
                    if (MMain.HyperlinkExists | MMain.CheckBrokenLinks)
                    {
                        if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                        {
                            if (locHyperlinksCounter < 10)
                            {
                                gHyperlink.HyperlinkExists = MMain.CheckLinks(linkHyperlink, strDirectoryName, slash);
                                try
                                {
                                    // A result starting with "Broken link" counts as broken. If
                                    // reading the result throws, for example on a null result, the
                                    // link is counted as broken too.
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
                            gHyperlink.HyperlinkExists = MMain.CheckLinks(linkHyperlink, strDirectoryName, slash);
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
                        }
                    }
                    else
                        gHyperlink.HyperlinkExists = "No check";
                    gHyperlink.Position = strPosition;
                    gHyperlink.Filename = strFileName;
                    gHyperlink.Folder = strDirectoryName;
                    gHyperlink.Extension = strExtension;
                    gHyperlink.LastModificationDate = strLastModificationDate;
                    gHyperlink.LastAccessDate = strLastAccessedDate;
                    gHyperlink.Owner = strOwner;
                    gHyperlink.SharePointURL = path;
                    // An enqueue failure is dropped silently. The link is still counted below.
                    try
                    {
                        MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    if (MMain.PrepareForMigration)
                    {
                        try
                        {
                            // Stored with the tag "HPL" under MMain.sha_1 of folder, separator and
                            // file name. A database error is ignored, so scanning continues.
                            DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkHyperlink, true);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }

                    // Every image link found is counted both per document and in MMain's global
                    // total, whatever the check result.
                    NrHyperlinks = checked(NrHyperlinks + 1);
                    MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                    gHyperlink = null;
                }
            }

            // Get all hyperlinks in document
            var richTextColl = officeDocument.GetChildNodes<Aspose.Note.RichText>();
            foreach (var richText in richTextColl)
            {
                var txtStyles = richText.Styles;
                foreach (Aspose.Note.TextStyle txtStyle in txtStyles)
                {
                    // A hyperlink run's title is the paragraph text from iStartIndex to its
                    // RunIndex. Non-link styles only move iStartIndex forward.
                    if (txtStyle.IsHyperlink)
                    {
                        gHyperlink = new ArrayHyperlinks();
                        iEndIndex = txtStyle.RunIndex;
                        string linkTitle;
                        string linkHyperlink;
                        // When the run has no address, comparing as equal to null, the visible
                        // text is used as both title and address.
                        if (Operators.CompareString(txtStyle.HyperlinkAddress, null, false) == 0)
                        {
                            linkTitle = richText.Text.Substring(iStartIndex, checked(iEndIndex - iStartIndex));
                            linkHyperlink = linkTitle;
                        }
                        else
                        {
                            linkTitle = richText.Text.Substring(iStartIndex, checked(iEndIndex - iStartIndex));
                            linkHyperlink = txtStyle.HyperlinkAddress;
                        }

                        if (linkHyperlink == null)
                            linkHyperlink = "n.a";
                        string strPosition2 = "n/a";
                        gHyperlink.LinkTitle = linkTitle;
                        gHyperlink.Hyperlink = linkHyperlink;
                        if (MMain.HyperlinkExists | MMain.CheckBrokenLinks)
                        {
                            if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                            {
                                if (locHyperlinksCounter < 10)
                                {
                                    gHyperlink.HyperlinkExists = MMain.CheckLinks(linkHyperlink, strDirectoryName, slash);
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
                                gHyperlink.HyperlinkExists = MMain.CheckLinks(linkHyperlink, strDirectoryName, slash);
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
                            }
                        }
                        else
                            gHyperlink.HyperlinkExists = "No check";
                        gHyperlink.Position = strPosition2;
                        gHyperlink.Filename = strFileName;
                        gHyperlink.Folder = strDirectoryName;
                        gHyperlink.Extension = strExtension;
                        gHyperlink.LastModificationDate = strLastModificationDate;
                        gHyperlink.LastAccessDate = strLastAccessedDate;
                        gHyperlink.Owner = strOwner;
                        gHyperlink.SharePointURL = path;
                        try
                        {
                            MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        if (MMain.PrepareForMigration)
                        {
                            try
                            {
                                DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkHyperlink, true);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }

                        // Counted per document and globally, the same way as image links.
                        NrHyperlinks = checked(NrHyperlinks + 1);
                        MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                        gHyperlink = null;
                    }
                    else
                    {
                        iStartIndex = txtStyle.RunIndex;
                    }
                }

                // Positions are per paragraph, so the start is reset before the next RichText.
                iStartIndex = 0;
            }
        }

        /// <summary>
        /// Makes replacements on hyperlinks in a document from any position.
        /// </summary>
        /// <param name="officeDocument"><see cref="Aspose.Note">Aspose.Note</see> document.</param>
        /// <param name="strFileName">Name of the document.</param>
        /// <param name="strDirectoryName">Path to a document.</param>
        /// <param name="findWhat">String pattern to be found in a document.</param>
        /// <param name="replaceWith">String replacement in a document.</param>
        /// <param name="wholeWordOnly">Whole word only check.</param>
        /// <param name="matchCase">Case sensitive check.</param>
        /// <param name="matchWildCards">Wildcards</param>
        /// <param name="UseRegex">Use regex.</param>
        /// <param name="RegexPatern">Regex pattern.</param>
        /// <param name="path">If SharePoint/SharePoint Online, path to a document.</param>
        public void updateHyperlinks(Aspose.Note.Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {
            string DocuTextNew = "";
            string DocuTextLast = "";
            string HyperlinkNew = "";
            string HyperlinkLast = "";
            int iStartIndex = 0;
            int hyperlinkEndIndex = 0;
            int iEndIndex = 0;

            // Call Replacements for images
            var imagesColl = officeDocument.GetChildNodes<Aspose.Note.Image>();
            foreach (var imageElement in imagesColl)
            {
                if (Operators.CompareString(imageElement.HyperlinkUrl, "", false) != 0)
                {
                    HyperlinkLast = imageElement.HyperlinkUrl;
                    int loopTo = checked(MMain.C.Count - 1);
                    // Builds HyperlinkNew by running the address through the pairs in order. With
                    // MMain.ContinueReplacements off, the first pair that changes it ends the
                    // loop; otherwise each later pair works on the already replaced address.
                    for (int counter = 1; counter <= loopTo; counter = checked(counter + 2))
                    {
                        HyperlinkNew = dh.ReplaceString(HyperlinkLast, Conversions.ToString(MMain.C[counter]), Conversions.ToString(MMain.C[checked(counter + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(HyperlinkLast, HyperlinkNew, false) != 0)
                        {
                            if (MMain.ContinueReplacements == false)
                                break;
                            HyperlinkLast = HyperlinkNew;
                        }
                    }

                    // HyperlinkLast goes back to the original address, so it serves both as the
                    // comparison base and as the record's OldValue.
                    HyperlinkLast = imageElement.HyperlinkUrl;
                    if (Operators.CompareString(HyperlinkLast, HyperlinkNew, false) != 0)
                    {
                        try
                        {
                            gArraySearchReplace = new ArraySearchReplace();
                            string newProt = HyperlinkNew.Substring(0, 3).ToLower();
                            if (!Operators.CompareString(newProt, "ftp", false).Equals(0))
                            {
                                if (Operators.CompareString(newProt, "mai", false).Equals(0))
                                {
                                    gArraySearchReplace.Type = "Mail";
                                }
                                else if (Operators.CompareString(newProt, "htt", false).Equals(0))
                                {
                                    gArraySearchReplace.Type = "Hyperlink";
                                }
                                else
                                {
                                    gArraySearchReplace.Type = "File link";
                                }
                            }
                            else
                            {
                                gArraySearchReplace.Type = "FTP";
                            }

                            gArraySearchReplace.OldValue = HyperlinkLast;
                            gArraySearchReplace.NewValue = HyperlinkNew;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.SharePointURL = path;
                            // MMain.intLinkType selects which changes are applied: 1 applies all,
                            // 2 only changes whose new address is a File link, and 3 only those
                            // that are not. Any other value applies and records nothing. Here
                            // NrHyperlinks counts applied address changes.
                            switch (MMain.intLinkType)
                            {
                                case 1: // Error correction/Internal links to External
                                    {
                                        imageElement.HyperlinkUrl = HyperlinkNew;
                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                        IsDocumentDirty = true;
                                        NrHyperlinks = checked(NrHyperlinks + 1);
                                        MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        break;
                                    }

                                case 2: // File links to External
                                    {
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                        {
                                            imageElement.HyperlinkUrl = HyperlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            IsDocumentDirty = true;
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        }

                                        break;
                                    }

                                case 3: // External links to File links
                                    {
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                        {
                                            imageElement.HyperlinkUrl = HyperlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            IsDocumentDirty = true;
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        }

                                        break;
                                    }
                            }

                            gArraySearchReplace = null;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (!MMain.TryCatchInfo)
                            {
                                MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (OneNote: updateHyperlink.Address):" + ex.Message + "\r\n";
                            }

                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }

            // Call Replacements for text with hyperlinks
            var richTextColl = officeDocument.GetChildNodes<Aspose.Note.RichText>();
            foreach (var richText in richTextColl)
            {
                var txtStyles = richText.Styles;
                foreach (Aspose.Note.TextStyle txtStyle in txtStyles)
                {
                    if (txtStyle.IsHyperlink)
                    {
                        hyperlinkEndIndex = txtStyle.RunIndex;
                        // For a run without an address, the display text is processed, and its old
                        // and new forms are copied into HyperlinkLast and HyperlinkNew. A
                        // display-text change is therefore also written as the run's new address
                        // in the step below.
                        if (Operators.CompareString(txtStyle.HyperlinkAddress, null, false) == 0)
                        {
                            if (MMain.bolHyperlinksOnly == false)
                            {
                                DocuTextLast = richText.Text.Substring(iStartIndex, checked(hyperlinkEndIndex - iStartIndex));
                                int loopTo1 = checked(MMain.C.Count - 1);
                                for (int counter = 1; counter <= loopTo1; counter = checked(counter + 2))
                                {
                                    DocuTextNew = dh.ReplaceString(DocuTextLast, Conversions.ToString(MMain.C[counter]), Conversions.ToString(MMain.C[checked(counter + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                                    if (Operators.CompareString(DocuTextLast, DocuTextNew, false) != 0)
                                    {
                                        if (MMain.ContinueReplacements == false)
                                            break;
                                        DocuTextLast = DocuTextNew;
                                    }
                                }

                                // The original run text is restored into DocuTextLast as the
                                // comparison base and OldValue, while DocuTextNew keeps the final
                                // replaced text.
                                DocuTextLast = richText.Text.Substring(iStartIndex, checked(hyperlinkEndIndex - iStartIndex));
                            }

                            HyperlinkLast = DocuTextLast;
                            HyperlinkNew = DocuTextNew;
                        }
                        else
                        {
                            if (MMain.bolHyperlinksOnly == false)
                            {
                                DocuTextLast = richText.Text.Substring(iStartIndex, checked(hyperlinkEndIndex - iStartIndex));
                                int loopTo3 = checked(MMain.C.Count - 1);
                                for (int counter = 1; counter <= loopTo3; counter = checked(counter + 2))
                                {
                                    DocuTextNew = dh.ReplaceString(DocuTextLast, Conversions.ToString(MMain.C[counter]), Conversions.ToString(MMain.C[checked(counter + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                                    if (Operators.CompareString(DocuTextLast, DocuTextNew, false) != 0)
                                    {
                                        if (MMain.ContinueReplacements == false)
                                            break;
                                        DocuTextLast = DocuTextNew;
                                    }
                                }

                                DocuTextLast = richText.Text.Substring(iStartIndex, checked(hyperlinkEndIndex - iStartIndex));
                            }

                            // For a run with an address, the address gets its own pass through the
                            // pairs, and HyperlinkLast is then reset to the original address for
                            // the comparison.
                            HyperlinkLast = txtStyle.HyperlinkAddress;
                            int loopTo4 = checked(MMain.C.Count - 1);
                            for (int counter = 1; counter <= loopTo4; counter = checked(counter + 2))
                            {
                                HyperlinkNew = dh.ReplaceString(HyperlinkLast, Conversions.ToString(MMain.C[counter]), Conversions.ToString(MMain.C[checked(counter + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                                if (Operators.CompareString(HyperlinkLast, HyperlinkNew, false) != 0)
                                {
                                    if (MMain.ContinueReplacements == false)
                                        break;
                                    HyperlinkLast = HyperlinkNew;
                                }
                            }

                            HyperlinkLast = txtStyle.HyperlinkAddress;
                        }

                        // A display-text change is written into the paragraph, and the run end
                        // moves to start plus the new length. For example, start 0 with "old site"
                        // replaced by "new portal" sets RunIndex to 10.
                        if (Operators.CompareString(DocuTextLast, DocuTextNew, false) != 0)
                        {
                            try
                            {
                                richText.Text = richText.Text.Replace(DocuTextLast, DocuTextNew);
                                iEndIndex = checked(iStartIndex + DocuTextNew.Length);
                                txtStyle.RunIndex = iEndIndex;
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = DocuTextLast;
                                gArraySearchReplace.NewValue = DocuTextNew;
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type = "Text to Display";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                if (!MMain.TryCatchInfo)
                                {
                                    MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (OneNote: updateHyperlink.TextToDisplay):" + ex.Message + "\r\n";
                                }

                                ProjectData.ClearProjectError();
                            }
                        }

                        // With an unchanged address the loop moves to the next style, skipping
                        // classification and recording.
                        if (Operators.CompareString(HyperlinkLast, HyperlinkNew, false) == 0)
                        {
                            continue;
                        }

                        try
                        {
                            gArraySearchReplace = new ArraySearchReplace();
                            string newProt = HyperlinkNew.Substring(0, 3).ToLower();
                            if (!Operators.CompareString(newProt, "ftp", false).Equals(0))
                            {
                                if (Operators.CompareString(newProt, "mai", false).Equals(0))
                                {
                                    gArraySearchReplace.Type = "Mail";
                                }
                                else if (Operators.CompareString(newProt, "htt", false).Equals(0))
                                {
                                    gArraySearchReplace.Type = "Hyperlink";
                                }
                                else
                                {
                                    gArraySearchReplace.Type = "File link";
                                }
                            }
                            else
                            {
                                gArraySearchReplace.Type = "FTP";
                            }

                            gArraySearchReplace.OldValue = HyperlinkLast;
                            gArraySearchReplace.NewValue = HyperlinkNew;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.SharePointURL = path;
                            switch (MMain.intLinkType)
                            {
                                case 1: // Error correction/Internal links to External
                                    {
                                        txtStyle.HyperlinkAddress = HyperlinkNew;
                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                        IsDocumentDirty = true;
                                        NrHyperlinks = checked(NrHyperlinks + 1);
                                        MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        break;
                                    }

                                case 2: // File links to External
                                    {
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                        {
                                            txtStyle.HyperlinkAddress = HyperlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            IsDocumentDirty = true;
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        }

                                        break;
                                    }

                                case 3: // External links to File links
                                    {
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                        {
                                            txtStyle.HyperlinkAddress = HyperlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            IsDocumentDirty = true;
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.OneNoteHyperlinksCounter = checked(MMain.OneNoteHyperlinksCounter + 1);
                                        }

                                        break;
                                    }
                            }

                            gArraySearchReplace = null;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (!MMain.TryCatchInfo)
                            {
                                MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (OneNote: updateHyperlink.Address):" + ex.Message + "\r\n";
                            }

                            ProjectData.ClearProjectError();
                        }
                    }
                    else
                    {
                        // A non-link style moves the start to its end, so the next hyperlink's
                        // text begins after it.
                        iStartIndex = txtStyle.RunIndex;
                    }
                }

                // Run positions are relative to each paragraph, so the start is reset before the
                // next RichText.
                iStartIndex = 0;
            }
        }
    }
}
