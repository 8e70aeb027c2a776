/*
 * Scans and rewrites diagram files loaded with Aspose.Diagram, either from local paths or
 * downloaded from SharePoint through the client object model. The scan methods open a file, let
 * getHyperlinks walk every page, shape and hyperlink, and enqueue one summary record on
 * MMain.myTSCFindDocuments. The replacement methods open a file, run the update methods chosen by
 * their flags, and save only when IsDocumentDirty was set. All methods share this instance's
 * fields (slash, the counters, IsDocumentDirty and the reused grid-record fields), so calls on one
 * instance must not overlap. Each open method registers the file on MMain.myTSCActiveDocuments and
 * hands it to MMain.ClearThread before returning, error paths included.
 */
using System;
using System.IO;
using Aspose.Diagram;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Cynotia.ReplaceMagic.DocuHelpers;
using Cynotia.ReplaceMagic.GridArrays;
using Cynotia.ReplaceMagic.ResultCollections;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Holds per-instance state that the open methods set up and the get/update methods read or
    /// change. The open methods reset NrHyperlinks and locHyperlinksCounter when they start. They
    /// read IsDocumentDirty after the update methods have run, and the SharePoint methods switch
    /// slash to "/". Any new entry point has to do the same resets, or counts from an earlier
    /// document will show up in the next one's record.
    /// </summary>
    public class cVisioTotal
    {
        /// <summary>
        /// Each update method passes its text through dh.ReplaceString. It compares the result with
        /// the input using an ordinal comparison and treats any difference as a change to write,
        /// record and count.
        /// </summary>
        ReplacementFactory dh;                                  //Replacement Helper
        /// <summary>
        /// Reset to zero at the start of every open method. getHyperlinks raises it once per link
        /// check while MMain.LStatus is "Trial" and stops checking links once it reaches ten, so
        /// the cap applies to each document separately.
        /// </summary>
        int locHyperlinksCounter;                               //Hyperlinks counter for trial 
        /// <summary>
        /// No method here resets this field. The three-shape cap that getHyperlinks and
        /// updateHyperlinks apply under "Trial" therefore counts shapes across every document this
        /// instance handles, and both methods share the same counter.
        /// </summary>
        int locVisioPositionsH;                                 //Position of shape in trial mode
        /// <summary>
        /// Used only by getHyperlinks, and only when MMain.PrepareForMigration is set. It stores
        /// each hyperlink against a key made from the file's full path.
        /// </summary>
        cDBWork DBWork;                                         //Main Database Work class
        /// <summary>
        /// OpenDocumentReplacement sets this field to null once it has restored the read-only
        /// attribute after saving. Its finally block tests for null so the attribute is not set a
        /// second time.
        /// </summary>
        cFileWork fileChange;                                   //Removes ReadOnly attribute for further editing

        /// <summary>
        /// Not created in the constructor. getHyperlinks builds a new record for each non-empty
        /// hyperlink and sets the field back to null once the record is queued, so each queued
        /// record is a separate object.
        /// </summary>
        ArrayHyperlinks gHyperlink;                             //Hyperlinks grid object
        /// <summary>
        /// The scan methods fill this single record with the document's totals and enqueue it. The
        /// ultra-fast scan branches set it to null right after enqueuing.
        /// </summary>
        ArrayFindDocuments gArrayFindDocuments;                 //Find Documents grid object
        /// <summary>
        /// Each recorded change gets a new record assigned here, filled in, enqueued on
        /// MMain.myTSCSearchReplace and then set to null. When a write throws first, the partly
        /// filled record is left in the field and never queued.
        /// </summary>
        ArraySearchReplace gArraySearchReplace;                 //Search & Replace grid object
        /// <summary>
        /// Each open method replaces this with a new entry for the current path and adds it to
        /// MMain.myTSCActiveDocuments. The same object is later passed to MMain.ClearThread
        /// together with the path.
        /// </summary>
        ArrayActiveDocuments gActiveDocument;

        /// <summary>
        /// Creates the helpers and the first grid-record objects. gHyperlink is left null here and
        /// is only created inside getHyperlinks.
        /// </summary>
        public cVisioTotal()
        {
            dh = new ReplacementFactory();
            DBWork = new cDBWork();
            fileChange = new cFileWork();

            gArrayFindDocuments  = new ArrayFindDocuments();
            gArraySearchReplace = new ArraySearchReplace();
            gActiveDocument  = new ArrayActiveDocuments();
        }

        /// <summary>
        /// Set to zero when each open method starts. getHyperlinks adds one per non-empty hyperlink
        /// address, and updateHyperlinks adds one per address it rewrites, so after a replacement
        /// this counts changed addresses rather than links.
        /// </summary>
        int NrHyperlinks = 0;            //total number of all hyperlinks in a document
        /// <summary>
        /// Raised in getHyperlinks whenever a link check result starts with "Broken link". None of
        /// the methods shown resets it, so the value written into each summary record carries over
        /// from earlier documents handled by the same instance.
        /// </summary>
        int NrBrokenLinksCounter = 0;    //broken links counter
        /// <summary>
        /// Joins folder and file name in recorded paths and is passed to MMain.CheckLinks. Both
        /// SharePoint methods set it to "/", and nothing sets it back, so later local calls on the
        /// same instance also use "/".
        /// </summary>
        string slash = "\\";             //holder for slash in path
        /// <summary>
        /// Tested before counting and replacing. The methods shown only ever assign it false.
        /// </summary>
        bool DocProtected = false;       //Is Document Password Protected
        /// <summary>
        /// Set to true by every update method when it writes a change. The replacement methods read
        /// it to decide whether to save, and the SharePoint replacement also returns it. It is set
        /// back to false only on the two checked-out early exits of
        /// OpenDocumentReplacementSharePoint.
        /// </summary>
        bool IsDocumentDirty = false;    //Save document when first replace is done;
        /// <summary>
        /// Holds the SharePoint "_ModerationStatus" read before any change is made.
        /// OpenDocumentReplacementSharePoint uses it to decide whether to unpublish, publish or
        /// re-approve, and to put the item's status back on the early exits.
        /// </summary>
        int intModerationStatus;

        //---------------------------------
        //OpenDocumentScan
        //---------------------------------
        public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
        {
            // Scans one local diagram file without changing its content. It either records
            // metadata only (ultra-fast mode) or loads the document, counts hyperlinks through
            // getHyperlinks, scales the size, and enqueues one summary record. A load failure, or
            // any other exception, ends with a bad-file entry instead of a record.
            int intInternalCounter = 0;

            //addition for MS Teams integration 
            try
            {
                // A fresh active-document entry is made for each call so that the entry added to
                // the shared collection belongs to this path. Any failure here is swallowed by the
                // SetProjectError/ClearProjectError pair and the scan goes on.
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

            //start hyperlink counting for trial, what is not exactly necesarry ...
            NrHyperlinks = 0;
            // Both counters start from zero so that the record built below and the ten-check trial
            // cap in getHyperlinks apply to this document only.
            locHyperlinksCounter = 0;

            // In ultra-fast mode the file is never opened. The record carries zeros for every link
            // count, and FileSize is the raw byte count, not scaled by MMain.FileSize the way the
            // full scan is.
            if (MMain.UltraFastScan == true)
            {
                gArrayFindDocuments.Filename = strFileName;
                gArrayFindDocuments.NumberOfHyperlinks = 0;
                gArrayFindDocuments.NumberOfOLELinks = 0;
                gArrayFindDocuments.NumberOfLinkSources = 0;//NumberOfLinkSources
                gArrayFindDocuments.NumberOfPivotTables = 0;
                gArrayFindDocuments.BrokenLinksCounter = 0; //BrokenLinksCounter
                gArrayFindDocuments.Folder = strDirectoryName;
                gArrayFindDocuments.FileSize = lngFileSize;
                gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
                // A date string that Information.IsDate rejects is replaced by the current time,
                // so the record always gets a valid date. The same rule applies to the last-access
                // date below.
                if (Information.IsDate(strLastModificationDate))
                {
                    gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                }
                else
                {
                    gArrayFindDocuments.LastModificationDate = DateAndTime.Now;
                }

                if (Information.IsDate(strLastAccessedDate))
                {
                    gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                }
                else
                {
                    gArrayFindDocuments.LastAccessDate = DateAndTime.Now;
                }

                gArrayFindDocuments.Owner = strOwner;
                gArrayFindDocuments.Extension = strExtension;
                gArrayFindDocuments.TemplatePath = "n.a";
                gArrayFindDocuments.TemplateName = "n.a";

                //SharePint Things
                gArrayFindDocuments.SharePointURL = "n.a";

                // After queuing, the field is set to null and the thread entry is cleared. The
                // early return skips the read-only handling and the finally block, which are only
                // reached from the full scan path.
                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;

                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            //remove readonly attribute it any
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
            {
                // Read-only is cleared before opening and set again at the end of the try block,
                // or in the finally block when the scan stops early.
                fileChange.RemoteReadOnly(path);
            }

            // Declared outside the inner try so the DiagramException handler can dispose a stream
            // that was opened before the load failed.
            FileStream fs = default;
            Diagram officeDocument = default;

            try
            {
                try
                {
                    // With MMain.LongPathOpen the file is read through the AlphaFS File.OpenRead
                    // stream, which accepts paths longer than the classic Windows limit. Otherwise
                    // Aspose opens the path itself.
                    if (MMain.LongPathOpen)
                    {
                        fs = global::Alphaleonis.Win32.Filesystem.File.OpenRead(path);
                        officeDocument = new Diagram(fs);
                        // The stream is disposed as soon as the Diagram has been built from it,
                        // and then set to null, so the file is not held open for the rest of the
                        // scan.
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        officeDocument = new Diagram(path);
                    }
                }
                catch (DiagramException ex)
                {
                    // A DiagramException is thrown by the Diagram constructor, so in the long-path
                    // case fs is still open here and must be disposed. The file is logged as bad
                    // and the method returns before any counter changes.
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;

                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }

                    // Spaces in the logged path are replaced with character 160, the no-break
                    // space, before the path goes to MMain.BadFilesAdding. Every bad-file entry in
                    // this class is written the same way.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    MMain.ClearThread(gActiveDocument, path);
                    ProjectData.ClearProjectError();
                    return;
                }

                if (!DocProtected)
                {   //continue 
                    intInternalCounter += 1;

                    //call and increment grid array counters
                    MMain.VisioCounter += 1L;
                    // The global totals grow by one file and by its raw byte size before
                    // getHyperlinks runs. getHyperlinks then fills NrHyperlinks and
                    // NrBrokenLinksCounter, which the record below reads.
                    MMain.VisioSizeCounter += lngFileSize;

                    //Search and replace function across hypelinks and hyperlinks only.       
                    getHyperlinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);

                    string Msize = "";

                    // MMain.FileSize chooses the unit: 1 bytes, 2 KB, 3 MB, 4 GB, each found by
                    // dividing by 1024 and rounding to two places. For example, 3,145,728 bytes
                    // gives 3072 in case 2 and 3 in case 3. Any other value leaves Msize as the
                    // empty string it started with.
                    switch (MMain.FileSize)
                    {
                        case 1:
                            {
                                Msize = Conversions.ToString(lngFileSize);
                                break;
                            }

                        case 2:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d, 2));
                                break;
                            }

                        case 3:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d, 2));
                                break;
                            }

                        case 4:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d / 1024d, 2));
                                break;
                            }
                    }

                    // The shared record is filled with this document's counts and metadata. OLE,
                    // link-source and pivot-table counts are fixed at zero because this class does
                    // not count them for diagrams.
                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;//NumberOfLinkSources
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    // This is the value of the instance-wide broken-link counter at the end of
                    // this scan.
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter; //BrokenLinksCounter
                    gArrayFindDocuments.Folder = strDirectoryName;
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(Msize);
                    gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
                    if (Information.IsDate(strLastModificationDate))
                    {
                        gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastModificationDate = DateAndTime.Now;
                    }

                    if (Information.IsDate(strLastAccessedDate))
                    {
                        gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastAccessDate = DateAndTime.Now;
                    }

                    gArrayFindDocuments.Owner = strOwner;
                    gArrayFindDocuments.Extension = strExtension;
                    gArrayFindDocuments.TemplatePath = "n.a";
                    gArrayFindDocuments.TemplateName = "n.a";

                    //SharePint Things
                    gArrayFindDocuments.SharePointURL = "n.a";

                    //This is from Skip Files Without Links
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        // With MMain.SkipFilesWithoutLinks set, a document in which getHyperlinks
                        // found no non-empty address produces no record. Otherwise every
                        // successfully loaded document is queued.
                        if (NrHyperlinks != 0)
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }
                }

                //This is for Auditing mode with check on use of read only.
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                {
                    // After a successful scan the read-only attribute is restored here. The
                    // finally block then calls SetReadOnly again for the same path.
                    fileChange.SetReadOnly(path);
                }

                //add this in order to enable SharePoint processing
                officeDocument = null;

                // The document reference is dropped before the thread entry is cleared. This path
                // is reached only when loading and counting both succeeded.
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                // Any other failure clears the thread entry first, then logs the file as bad. If
                // logging throws, the inner handler tries once more with the second exception's
                // message.
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                try
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex2.Message, strOwner, "n.a");
                    ProjectData.ClearProjectError();
                }

                ProjectData.ClearProjectError();
            }
            finally
            {
                //set Read only back also when the file could not be scanned
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                {
                    // Runs on every exit from the outer try except the ultra-fast return, which
                    // happens earlier. A file whose read-only attribute was cleared for the scan
                    // gets it back even when the load failed.
                    fileChange.SetReadOnly(path);
                }
            }
        }

        //---------------------------------
        //OpenDocumentScan SharePoint Online
        // exctracted from OpenDocumentScan
        //---------------------------------
        public void OpenDocumentScanSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string FileRef)
        {
            // Same scan as OpenDocumentScan, but the file is downloaded from SharePoint through
            // MMain.mainCtx into memory and the records carry the SharePoint path. There is no
            // read-only handling. On a load failure or other error, the path is also removed from
            // MMain.sSharePointFilesClean.
            Microsoft.SharePoint.Client.FileInformation fileInformation = default;
            int intInternalCounter = 0;
            // The download is copied into this memory stream because the Diagram is built from a
            // seekable in-memory copy, not from the network stream.
            MemoryStream mStream = new MemoryStream();

            // SharePoint paths use forward slashes, so every recorded path and link check from
            // here on joins parts with "/". This value stays in the field after the method ends.
            slash = "/";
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

            //start hyperlink counting for trial, what is not exactly necesarry ...
            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            if (MMain.UltraFastScan == true)
            {
                gArrayFindDocuments.Filename = strFileName;
                gArrayFindDocuments.NumberOfHyperlinks = 0;
                gArrayFindDocuments.NumberOfOLELinks = 0;
                gArrayFindDocuments.NumberOfLinkSources = 0;
                gArrayFindDocuments.NumberOfPivotTables = 0;
                gArrayFindDocuments.BrokenLinksCounter = 0; //BrokenLinksCounter
                gArrayFindDocuments.Folder = strDirectoryName;
                // As in the local ultra-fast scan, the raw byte count is stored without the unit
                // scaling.
                gArrayFindDocuments.FileSize = lngFileSize;
                gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
                if (Information.IsDate(strLastModificationDate))
                {
                    gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                }
                else
                {
                    gArrayFindDocuments.LastModificationDate = DateAndTime.Now;
                }

                if (Information.IsDate(strLastAccessedDate))
                {
                    gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                }
                else
                {
                    gArrayFindDocuments.LastAccessDate = DateAndTime.Now;
                }

                gArrayFindDocuments.Owner = strOwner;
                gArrayFindDocuments.Extension = strExtension;
                gArrayFindDocuments.TemplatePath = "n.a";
                gArrayFindDocuments.TemplateName = "n.a";

                //SharePint Things
                gArrayFindDocuments.SharePointURL = path;

                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;

                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            try
            {
                int data;
                Diagram officeDocument;
                try
                {
                    // A literal "#" in a URL would start a fragment, so it is percent-encoded as
                    // %23 before FileRef is used as a server-relative address.
                    FileRef = FileRef.Replace("#", "%23");
                    // OpenBinaryDirect downloads the file through the shared MMain.mainCtx. The
                    // returned FileInformation exposes the content as a stream.
                    fileInformation = global::Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    // ReadByte returns -1 at the end of the stream, so the loop copies the content
                    // one byte at a time until then. A three-byte file takes three writes and a
                    // fourth read that returns -1.
                    data = fileInformation.Stream.ReadByte();
                    while (data != -1)
                    {
                        mStream.WriteByte((byte)data);
                        data = fileInformation.Stream.ReadByte();
                    }

                    // The memory stream is rewound to position zero so the Diagram constructor
                    // reads from the first byte rather than from the end left by the copy.
                    mStream.Position = 0L;
                    officeDocument = new Diagram(mStream);

                    //release streams
                    fileInformation.Dispose();
                    // Both streams are released once the Diagram is built. From here on only
                    // officeDocument holds the content.
                    fileInformation = null;
                    mStream.Dispose();
                    mStream = null;
                }
                catch (DiagramException ex)
                {
                    // The exception comes from the Diagram constructor, so fileInformation and
                    // mStream are both still set and can be disposed. The path is removed from
                    // MMain.sSharePointFilesClean and the method returns without touching any
                    // counters.
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;

                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    //release streams
                    fileInformation.Dispose();
                    fileInformation = null;
                    mStream.Dispose();
                    mStream = null;

                    MMain.sSharePointFilesClean.Remove(path);
                    MMain.ClearThread(gActiveDocument, path);
                    ProjectData.ClearProjectError();
                    return;
                }

                if (!DocProtected)
                {
                    //continue 
                    intInternalCounter += 1;

                    //call and increment grid array counters
                    MMain.VisioCounter += 1L;
                    // The totals, the hyperlink pass and the size scaling match the local scan.
                    // Here getHyperlinks also receives the SharePoint path, so each hyperlink
                    // record carries it.
                    MMain.VisioSizeCounter += lngFileSize;

                    //Search and replace function across hypelinks and hyperlinks only.       
                    getHyperlinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);

                    string Msize = "";

                    // Same unit scaling as the local scan: case 1 bytes, 2 KB, 3 MB, 4 GB, each a
                    // division by 1024 rounded to two places. For example, 1,536 bytes becomes 1.5
                    // in case 2.
                    switch (MMain.FileSize)
                    {
                        case 1:
                            {
                                Msize = Conversions.ToString(lngFileSize);
                                break;
                            }

                        case 2:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d, 2));
                                break;
                            }

                        case 3:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d, 2));
                                break;
                            }

                        case 4:
                            {
                                Msize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d / 1024d, 2));
                                break;
                            }
                    }

                    // The summary record mirrors the local scan, except that SharePointURL is set
                    // to the path further down.
                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter; //BrokenLinksCounter
                    gArrayFindDocuments.Folder = strDirectoryName;
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(Msize);
                    gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();
                    if (Information.IsDate(strLastModificationDate))
                    {
                        gArrayFindDocuments.LastModificationDate = Conversions.ToDate(strLastModificationDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastModificationDate = DateAndTime.Now;
                    }

                    if (Information.IsDate(strLastAccessedDate))
                    {
                        gArrayFindDocuments.LastAccessDate = Conversions.ToDate(strLastAccessedDate);
                    }
                    else
                    {
                        gArrayFindDocuments.LastAccessDate = DateAndTime.Now;
                    }

                    gArrayFindDocuments.Owner = strOwner;
                    gArrayFindDocuments.Extension = strExtension;
                    gArrayFindDocuments.TemplatePath = "n.a";
                    gArrayFindDocuments.TemplateName = "n.a";

                    //SharePint Things
                    gArrayFindDocuments.SharePointURL = path;

                    //This is from Skip Files Without Links
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        // Files with no non-empty hyperlink address are left out when
                        // MMain.SkipFilesWithoutLinks is set.
                        if (NrHyperlinks != 0)
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }
                }

                //add this in order to enable SharePoint processing
                officeDocument = null;

                //ClearThread in order to reduce number of parallel pooled threads
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                // On a general failure the thread entry is cleared, the file is logged as bad and
                // it is removed from MMain.sSharePointFilesClean. If that logging fails, the
                // second exception is logged the same way instead.
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                try
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    MMain.sSharePointFilesClean.Remove(path);
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex2.Message, strOwner, "n.a");
                    MMain.sSharePointFilesClean.Remove(path);
                    ProjectData.ClearProjectError();
                }

                ProjectData.ClearProjectError();
            }
        }

        //---------------------------------
        //OpenDocument Replacement SharePoint
        //---------------------------------       
        public bool OpenDocumentReplacementSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner, string FileRef, object file)
        {
            // Downloads a SharePoint diagram, prepares the list item (moderation status,
            // check-out), runs the selected updates, uploads the result when changed, then checks
            // the file back in or undoes the check-out to match the library's versioning and
            // moderation flags. It returns IsDocumentDirty, or false when the file is checked out
            // to someone else or loading fails. Library settings and item fields come from the
            // late-bound file object, and check-out work uses a second ClientContext for the
            // item's site.
            DateTime sPModified = new DateTime();
            FieldUserValue sPEditor = new FieldUserValue();
            Microsoft.SharePoint.Client.FileInformation fileInformation = default;
            bool coReturn = false;
            int intInternalCounter = 0;
            ResultCollections.cResultCollections itemResultCollection = new ResultCollections.cResultCollections();

            // This memory stream receives the downloaded bytes. Only in the preview or unchanged
            // case does it keep the downloaded copy through to the end; when saving, it is
            // replaced by a new stream.
            MemoryStream mStream = new MemoryStream();

            // SharePoint paths join parts with "/", and the field keeps that value for later calls
            // on this instance.
            slash = "/";

            //Publish/Unpublish control
            bool enableVersioning = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableVersioning", new object[] { }, null, null, null));
            // NewLateBinding.LateGet reads each library flag by member name at run time from the
            // file object, and Conversions.ToBoolean turns it into a bool. A missing member throws
            // here, before the file is registered or opened.
            bool enableModeration = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableModeration", new object[] { }, null, null, null));
            bool enableMinorVersions = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableMinorVersions", new object[] { }, null, null, null));
            bool enableAttachments = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableAttachments", new object[] { }, null, null, null));
            // With MMain.SPLastModifiedDate set, the item's fields are read before any change so
            // they can be written back after check-in. Of these reads, only sPModified and
            // sPEditor are used later.
            if (MMain.SPLastModifiedDate)
            {
                DateTime sPCreated = Conversions.ToDate(NewLateBinding.LateGet(file, null, "created", new object[] { }, null, null, null));
                DateTime sPLastModifiedSystem = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
                // The "Last_X0020_Modified" value is kept so it can be written back into the
                // item's "Modified" field once the save has changed it.
                sPModified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
                FieldUserValue sPAuthor = (FieldUserValue)NewLateBinding.LateGet(file, null, "Author", new object[] { }, null, null, null);
                // The original editor is kept as a FieldUserValue so the item's "Editor" field can
                // be restored after the upload.
                sPEditor = (FieldUserValue)NewLateBinding.LateGet(file, null, "Editor", new object[] { }, null, null, null);
                DateTime sPModifiedBy = Conversions.ToDate(NewLateBinding.LateGet(file, null, "SMLastModifiedDate", new object[] { }, null, null, null));
                int sPLevel = Conversions.ToInteger(NewLateBinding.LateGet(file, null, "Level", new object[] { }, null, null, null));
            }

            //addition for MS Teams integration 
            try
            {
                // The active-document entry is registered only after the late-bound reads, so a
                // failure in those reads never leaves an entry behind.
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

            //start hyperlink counting for trial, what is not exactly necesarry ...
            NrHyperlinks = 0;
            // Both counters start at zero for this document; the trial position counter does not.
            locHyperlinksCounter = 0;

            try
            {
                int data;
                Diagram officeDocument;
                try
                {
                    // Any requests still queued on the shared context are sent first, so the
                    // download below does not run alongside unsent work.
                    if (MMain.mainCtx.HasPendingRequest)
                        MMain.mainCtx.ExecuteQuery();
                    // "#" is encoded as %23 so the server-relative URL is not cut off at what
                    // would read as a fragment marker.
                    FileRef = FileRef.Replace("#", "%23");
                    fileInformation = global::Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    // Same byte-by-byte copy as the scan: -1 from ReadByte ends the loop.
                    data = fileInformation.Stream.ReadByte();
                    while (data != -1)
                    {
                        mStream.WriteByte((byte)data);
                        data = fileInformation.Stream.ReadByte();
                    }

                    // Rewinding lets the Diagram constructor read the copy from its start.
                    mStream.Position = 0L;
                    officeDocument = new Diagram(mStream);

                    //release streams
                    fileInformation.Dispose();
                    // Only the download is released here. The memory stream stays open until it is
                    // replaced for the upload or the method ends.
                    fileInformation = null;
                }
                catch (DiagramException ex)
                {
                    // A load failure logs the file, releases both streams, clears the thread entry
                    // and returns false. The server item has not been touched at this point.
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;

                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    //release streams
                    fileInformation.Dispose();
                    fileInformation = null;
                    mStream.Dispose();
                    mStream = null;

                    MMain.ClearThread(gActiveDocument, path);
                    ProjectData.ClearProjectError();
                    return coReturn;
                }

                //checkout control
                ClientContext mCC = new ClientContext(NewLateBinding.LateGet(file, null, "SiteURL", new object[] { }, null, null, null).ToString());
                // A separate context is opened for the item's own site URL. It copies the
                // credentials, authentication mode and forms login info from MMain.mainCtx so it
                // signs in the same way.
                mCC.Credentials = MMain.mainCtx.Credentials;
                mCC.AuthenticationMode = MMain.mainCtx.AuthenticationMode;
                mCC.FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo;

                // Set only when this method checks the file out itself. It later decides between
                // the check-in blocks and the branch that only restores the last-modified fields.
                bool checkOut = false;
                // ResourcePath.FromDecodedUrl takes the item's "fileref" value as an unencoded
                // path, so characters such as "#" need no manual escaping here, unlike FileRef
                // above.
                ResourcePath filePath = ResourcePath.FromDecodedUrl(Conversions.ToString(NewLateBinding.LateGet(file, null, "fileref", new object[] { }, null, null, null)));
                Microsoft.SharePoint.Client.File targetFile = mCC.Web.GetFileByServerRelativePath(filePath);
                mCC.Load(targetFile);
                // The file is loaded here so that its CheckOutType is available when the check-out
                // branches below test it.
                mCC.ExecuteQuery();

                // new moderation
                Microsoft.SharePoint.Client.ListItem currentItem = targetFile.ListItemAllFields;
                // The list item behind the file is loaded so its "_ModerationStatus" and other
                // fields can be read and changed.
                mCC.Load(currentItem);
                mCC.ExecuteQuery();

                // The status is saved before any change is made. The checked-out exits compare
                // against it to put the item back, and the check-in blocks use it to decide
                // whether to publish or re-approve.
                intModerationStatus = Conversions.ToInteger(currentItem["_ModerationStatus"]);
                try
                {
                    // On moderated libraries, or versioned libraries with minor versions, an item
                    // whose status is 0 or 1 is set to 2 (pending in SharePoint's moderation
                    // values) before editing. For example, with enableModeration true and status 0
                    // the item becomes 2; with status 2 or 3 nothing is written. Failures are
                    // swallowed.
                    if ((enableModeration | (enableVersioning & enableMinorVersions)) & (intModerationStatus == 0 | intModerationStatus == 1))
                    {
                        currentItem["_ModerationStatus"] = 2;
                        currentItem.Update();
                        mCC.ExecuteQuery();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // With MMain.SPReplaceMagicCheckOut set, the file is checked out before the edit.
                // Otherwise the file is edited without a check-out, unless someone else already
                // holds one.
                if (MMain.SPReplaceMagicCheckOut)
                {
                    // A file nobody has checked out is first unpublished when the library keeps
                    // minor versions without moderation and the status was 0. It is then checked
                    // out, and checkOut records that this method owns the check-out.
                    if (targetFile.CheckOutType == CheckOutType.None)
                    {
                        try
                        {
                            //moved up from publish control
                            if (enableVersioning & enableMinorVersions & !enableModeration && intModerationStatus == 0)
                            {
                                // UnPublish is queued on mCC and only sent by the ExecuteQuery
                                // after CheckOut. A failure while queuing is swallowed so the
                                // check-out still happens.
                                targetFile.UnPublish("ReplaceMagic unpublish major version");
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // The check-out is queued and then sent to the server.
                        targetFile.CheckOut();
                        checkOut = true;
                        mCC.ExecuteQuery();
                    }
                    else
                    {
                        try
                        {
                            // With MMain.SPEnforceCheckIn, another user's check-out is overwritten
                            // by a forced check-in. The file is then unpublished if needed and
                            // checked out again by this context.
                            if (MMain.SPEnforceCheckIn)
                            {
                                if (targetFile.CheckOutType != CheckOutType.None)
                                {
                                    // OverwriteCheckIn replaces the current version instead of
                                    // creating a new one, and the query is sent straight away so
                                    // the check-out below applies to the checked-in file.
                                    targetFile.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
                                    mCC.ExecuteQuery();

                                    try
                                    {
                                        //moved up from publish control
                                        if (enableVersioning & enableMinorVersions & !enableModeration && intModerationStatus == 0)
                                        {
                                            targetFile.UnPublish("ReplaceMagic unpublish major version");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }

                                    // From here on the file is held by this context, and the
                                    // check-in blocks after the save will release it.
                                    targetFile.CheckOut();
                                    checkOut = true;
                                    mCC.ExecuteQuery();
                                }
                            }
                            else
                            {
                                // ConditionalCompareObjectNotEqual compares the late-bound
                                // "CheckedOutUserID" with an empty string using Visual Basic
                                // rules, in which a null value counts as empty. A non-empty user
                                // ID means someone else holds the file.
                                if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null), "", false))
                                {
                                    string sMessage;
                                    sMessage = Conversions.ToString(Operators.AddObject(Operators.AddObject("Document checked-out by ", NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)), " and cannot be changed!"));
                                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), sMessage, strOwner, "n.a");

                                    // The file is logged as locked, nothing is saved, and the
                                    // method returns false. Before returning, the moderation
                                    // status is put back if the step above changed it.
                                    coReturn = false;
                                    IsDocumentDirty = false;   //don't save file since it is on checkout
                                    MMain.ClearThread(gActiveDocument, path);
                                    // The status is reread from the loaded item. If it differs
                                    // from the value saved earlier, that value is written back and
                                    // sent, which undoes the change to 2.
                                    if (Conversions.ToInteger(currentItem["_ModerationStatus"]) != intModerationStatus) { currentItem["_ModerationStatus"] = intModerationStatus; currentItem.Update(); mCC.ExecuteQuery(); } // puts back the approval set to pending above
                                    return coReturn;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in the forced check-in or the check-out lookup are swallowed,
                            // and the method carries on to the replacements without setting
                            // checkOut.
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                else
                {  //force checkin for documents that are not checked-out
                    // When this tool does not check files out itself, SPEnforceCheckIn still
                    // releases an existing check-out with an overwrite check-in. The file is then
                    // edited without any check-out.
                    if (MMain.SPEnforceCheckIn)
                    {
                        try
                        {
                            if (targetFile.CheckOutType != CheckOutType.None)
                            {
                                targetFile.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
                                mCC.ExecuteQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                    else
                    {
                        // Without enforced check-in, a file checked out by anyone is refused. It
                        // is logged with the late-bound "CheckedOutUserID", its moderation status
                        // is restored, and false is returned.
                        if (targetFile.CheckOutType != CheckOutType.None)
                        {
                            string sMessage;
                            sMessage = Conversions.ToString(Operators.AddObject(Operators.AddObject("Document checked-out by ", NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)), " and cannot be changed!"));
                            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), sMessage, strOwner, "n.a");

                            coReturn = false;
                            IsDocumentDirty = false;   //don't save file since it is on checkout
                            MMain.ClearThread(gActiveDocument, path);
                            if (Conversions.ToInteger(currentItem["_ModerationStatus"]) != intModerationStatus) { currentItem["_ModerationStatus"] = intModerationStatus; currentItem.Update(); mCC.ExecuteQuery(); } // puts back the approval set to pending above
                            return coReturn;
                        }
                    }
                }

                //From scan continue 
                if (!DocProtected)
                {
                    intInternalCounter += 1;

                    //call and increment grid array counters
                    MMain.VisioCounter += 1L;
                    // The totals count this file once, with its raw byte size, before any update
                    // runs.
                    MMain.VisioSizeCounter += lngFileSize;

                    //Hyperlinks update
                    if (InHyperlinks)
                    {
                        // Each update gets empty find and replace arguments, and the SharePoint
                        // path so its records link back to the item.
                        updateHyperlinks(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    //Text update
                    if (InText)
                    {
                        // Runs only when InText is set. It rewrites every text run of every shape
                        // and raises MMain.VisioOtherChanges for each change.
                        updateText(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    //Document Properties updated
                    if (inDocumentProperties)
                    {
                        // Runs only when inDocumentProperties is set. MMain.inCreator, inDesc,
                        // inKeywords, inSubject and inTitle then choose which properties are
                        // processed.
                        updateDocumentProperties(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    //VBA mudules update
                    if (inVBA)
                    {
                        // Runs only when inVBA is set. updateVBA does nothing for a document
                        // without a VBA project.
                        updateVBA(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }
                }
                else
                {   //if file is protected
                    // Logged with a fixed message instead of running any update.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner, "n.a");
                }

                //save changes made to document
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    // Saving happens only outside preview mode and only when an update method set
                    // IsDocumentDirty. Otherwise the server copy is left unchanged and the
                    // check-in blocks undo the check-out.
                    string extension = Path.GetExtension(path);

                    // A fresh stream is used so the upload contains only the re-saved document and
                    // none of the downloaded bytes.
                    mStream = new MemoryStream();

                    // The lowercased extension chooses the matching SaveFileFormat, one case per
                    // supported format. An extension not listed here writes nothing into the
                    // stream.
                    switch ((extension ?? "").ToLower())
                    {
                        case ".vsdx":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSDX);
                                break;
                            }

                        case ".vdx":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VDX);
                                break;
                            }

                        case ".vssx":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSSX);
                                break;
                            }

                        case ".vstx":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSTX);
                                break;
                            }

                        case ".vsdm":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSDM);
                                break;
                            }

                        case ".vstm":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSTM);
                                break;
                            }

                        case ".vssm":
                            {
                                officeDocument.Save(mStream, SaveFileFormat.VSSM);
                                break;
                            }
                    }

                    // The stream is rewound so the upload starts from the first byte of the saved
                    // document.
                    mStream.Position = 0L;
                    // SaveBinaryDirect writes the stream to FileRef through MMain.mainCtx, with
                    // overwrite set to true so the existing file is replaced.
                    global::Microsoft.SharePoint.Client.File.SaveBinaryDirect(MMain.mainCtx, FileRef, mStream, true);
                    // MMain.LoopCounter grows once per uploaded document.
                    MMain.LoopCounter += 1;

                    mStream.Dispose();
                    mStream = null;
                    officeDocument = null;
                }

                //this is to take back previous situation with document checkout
                if (checkOut)
                {
                    // Only a check-out made by this method is resolved here. Each of the four
                    // blocks matches one combination of the library's moderation, versioning and
                    // minor-version flags, and each has its own handler, so a failure in one does
                    // not skip the others.
                    try
                    {
                        // For libraries with neither versioning nor moderation, a changed file is
                        // checked in and its editor and modified date are restored. An unchanged
                        // file, or any run in preview mode, has its check-out undone instead.
                        if (!enableModeration & !enableVersioning & !enableMinorVersions)
                        {   //no publish needed
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                // A versioned check-in follows MMain.SPVersioningType only when
                                // versioning is required and the library has it enabled. Any other
                                // case uses an overwrite check-in.
                                if (MMain.SPRequireVersioning & enableVersioning)
                                {
                                    // 0 makes a major version, 1 a minor version, and 2 or any
                                    // other value overwrites the current version.
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                // The item is reloaded after the check-in so the field writes
                                // below apply to its current state.
                                mCC.Load(currentItem);
                                mCC.ExecuteQuery();

                                // With MMain.SPLastModifiedDate, the original editor and modified
                                // date are written back, together with a moderation comment.
                                if (MMain.SPLastModifiedDate)
                                {
                                    currentItem["Editor"] = sPEditor;
                                    currentItem["Modified"] = sPModified;
                                    currentItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                    currentItem.Update();
                                    mCC.ExecuteQuery();
                                }
                            }
                            else
                            {
                                // No save took place, so the check-out is simply undone and the
                                // server version stays as it was.
                                targetFile.UndoCheckOut();
                                mCC.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the check-out is undone so the file is not left locked, and
                        // the error message is logged against the file.
                        ProjectData.SetProjectError(ex);
                        targetFile.UndoCheckOut();
                        mCC.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // For major versions only, without moderation, the check-in and field
                        // restore work as in the first block, without the moderation comment.
                        if (enableVersioning & !enableMinorVersions & !enableModeration)
                        {   //major version unmoderated
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & enableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                mCC.Load(currentItem);
                                mCC.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    currentItem["Editor"] = sPEditor;
                                    currentItem["Modified"] = sPModified;
                                    currentItem.Update();
                                    mCC.ExecuteQuery();
                                }
                            }
                            else
                            {
                                targetFile.UndoCheckOut();
                                mCC.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        targetFile.UndoCheckOut();
                        mCC.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // For libraries with minor versions and no moderation, the file is checked
                        // in and its fields restored as above, and it may then be published.
                        if (enableVersioning & enableMinorVersions & !enableModeration)
                        {   //minor version unmoderated
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & enableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                mCC.Load(currentItem);
                                mCC.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    currentItem["Editor"] = sPEditor;
                                    currentItem["Modified"] = sPModified;
                                    currentItem.Update();
                                    mCC.ExecuteQuery();
                                }

                                //Publish minor version
                                if ((intModerationStatus == 0) & MMain.SPKeepPublishStatus)
                                {
                                    // The file is published again only if it was published before
                                    // the edit (status 0) and MMain.SPKeepPublishStatus is set.
                                    // This matches the unpublish done before check-out.
                                    targetFile.Publish("ReplaceMagic published");
                                    mCC.Load(currentItem);
                                    mCC.ExecuteQuery();
                                }
                            }
                            else
                            {
                                targetFile.UndoCheckOut();
                                mCC.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        targetFile.UndoCheckOut();
                        mCC.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                    try
                    {   //all moderated
                        // For moderated libraries the file is checked in and its fields restored.
                        // The saved status may then be written back so the item keeps its approval
                        // state.
                        if (enableModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & enableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    targetFile.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
                                }
                                mCC.Load(currentItem);
                                mCC.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    currentItem["Editor"] = sPEditor;
                                    currentItem["Modified"] = sPModified;
                                    currentItem.Update();
                                    mCC.ExecuteQuery();
                                }

                                //Approve if needed
                                if (!(intModerationStatus == 2) & MMain.SPKeepContentApproval)
                                {
                                    // Any saved status other than 2 is written back as text with
                                    // an approval comment, when MMain.SPKeepContentApproval is
                                    // set. For example, an item that was 0 before the edit returns
                                    // to 0 instead of staying at 2.
                                    currentItem["_ModerationStatus"] = intModerationStatus.ToString();
                                    currentItem["_ModerationComments"] = "ReplaceMagic replacement process - ContentApproval set";
                                    currentItem.Update();
                                    mCC.ExecuteQuery();
                                }
                            }
                            else
                            {
                                targetFile.UndoCheckOut();
                                mCC.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        targetFile.UndoCheckOut();
                        mCC.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                        ProjectData.ClearProjectError();
                    }

                }   //not checked out
                else
                {   //Update Last Modified Date
                    // When no check-out was taken, a changed file only needs its editor and
                    // modified date written back. Any failure is logged as a permissions message.
                    try
                    {
                        if (!MMain.ReplacePreview & IsDocumentDirty)
                        {
                            mCC.Load(currentItem);
                            mCC.ExecuteQuery();

                            if (MMain.SPLastModifiedDate)
                            {
                                currentItem["Editor"] = sPEditor;
                                currentItem["Modified"] = sPModified;
                                currentItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                currentItem.Update();
                                mCC.ExecuteQuery();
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

                //Cleanup
                mCC.Dispose();
                // The site context is disposed once all server work is finished. The return value
                // is then set to IsDocumentDirty, so true means a change was found outside the
                // early exits, even in preview mode where nothing was uploaded.
                mCC = null;

                //return if document needs to be updated
                coReturn = IsDocumentDirty;

                //ClearThread in order to reduce number of parallel pooled threads
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {   //general try to catch all possible problems.
                // Any other failure clears the thread entry and logs a message. Two server errors
                // are replaced with explanations, and the method returns false.
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);

                string sMessage;
                sMessage = ex.Message;
                // An exact match on the 409 Conflict text is replaced with a check-out
                // explanation. The test is an ordinal, case-sensitive comparison.
                if (Operators.CompareString(sMessage, "The remote server returned an error: (409) Conflict.", false) == 0)
                {
                    sMessage = "Document checked-out and cannot be processed. ReplaceMagic might report that changes are done but in AdditionalInfo tab you'll see that document was not processed!";
                }

                // Any message containing "500" anywhere is replaced with a hint about required
                // check-out. This test runs after the 409 test and can overwrite its replacement.
                if (sMessage.Contains("500"))
                {
                    sMessage = "Most likely Document Library requires check-out to allow editing of documents. Please check SharePoint settings and adjust ReplaceMagic configuration if needed (Should ReplaceMagic check-out/check-in documents?)!";
                }

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), sMessage, strOwner, "n.a");
                ProjectData.ClearProjectError();
            }

            // False unless the main try block reached its end and the document was dirty.
            return coReturn;
        }

        //---------------------------------
        //OpenDocumentReplacement
        //---------------------------------       
        public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
        {

            //Before replacement file is copied for etrnal backup
            if ((CreateBackup == true) & (BackupOnlyChangedDocs == false))
            {
                // Edits a local diagram file in place. With CreateBackup set and
                // BackupOnlyChangedDocs not set, every file is copied before it is opened, whether
                // or not it will change.
                MMain.BackupDocument(BackupExtension, path);
            }

            //remove readonly attribute it any
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
            {
                // The read-only attribute has to be cleared before the file can be opened for
                // writing. It is restored after the save or in the finally block.
                fileChange.RemoteReadOnly(path);
            }

            //Search and replace counter
            int intInternalCounter = 0;
            ResultCollections.cResultCollections itemResultCollection = new ResultCollections.cResultCollections();

            //addition for MS Teams integration 
            try
            {
                // As in the scan, a new active-document entry is registered, and any failure here
                // is swallowed.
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

            //start hyperlink counting for trial, what is not exactly necesarry ...
            NrHyperlinks = 0;
            // The per-document counters start from zero before any update method runs.
            locHyperlinksCounter = 0;

            try
            {
                // Declared outside the inner try so the DiagramException handler can dispose the
                // stream, and so the save below can reuse the variable.
                FileStream fs = default;
                Diagram officeDocument;
                try
                {
                    if (MMain.LongPathOpen)
                    {
                        // In long-path mode the file is opened with FileMode.Open through AlphaFS
                        // and released right after loading, so the save can reopen it later.
                        fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                        officeDocument = new Diagram(fs);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        officeDocument = new Diagram(path);
                    }
                }
                catch (DiagramException ex)
                {
                    // A load failure disposes any long-path stream, clears the thread entry, logs
                    // the file and returns. Nothing is saved, and the finally block restores
                    // read-only.
                    ProjectData.SetProjectError(ex);
                    DocProtected = false;
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                    MMain.ClearThread(gActiveDocument, path);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    ProjectData.ClearProjectError();
                    return;
                }

                if (!DocProtected)
                {
                    //continue 
                    intInternalCounter += 1;

                    //call and increment grid array counters
                    MMain.VisioCounter += 1L;
                    // The totals grow once per loaded file before any replacement runs.
                    MMain.VisioSizeCounter += lngFileSize;

                    //Hyperlinks update
                    if (InHyperlinks)
                    {
                        // Local files have no SharePoint path, so each update records "n.a" for
                        // it.
                        updateHyperlinks(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    }

                    //Text update
                    if (InText)
                    {
                        updateText(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    }

                    //Document Properties updated
                    if (inDocumentProperties)
                    {
                        updateDocumentProperties(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    }

                    //VBA mudules update
                    if (inVBA)
                    {
                        updateVBA(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");
                    }
                }
                else
                {   //if file is protected
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner, "n.a");
                }

                //save changes made to document
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {

                    //AfterRelacement file is copied as external backup
                    if (CreateBackup == true & BackupOnlyChangedDocs == true)
                    {
                        // With both backup flags set, the copy is made only now, after a change
                        // was found and just before the file is overwritten.
                        MMain.BackupDocument(BackupExtension, path);
                    }

                    // The extension comes from AlphaFS FileInfo so long paths work. Comparing it
                    // in lowercase makes ".VSDX" and ".vsdx" match the same case.
                    string extension = new Alphaleonis.Win32.Filesystem.FileInfo(path).Extension;
                    switch ((extension ?? "").ToLower())
                    {
                        case ".vsdx":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    // OpenOrCreate keeps any existing bytes, so SetLength(0)
                                    // truncates the file first. Without it, saving a shorter
                                    // document would leave the tail of the old file after the new
                                    // content.
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSDX);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    // Without long-path mode, Aspose writes straight to the path
                                    // in the chosen format.
                                    officeDocument.Save(path, SaveFileFormat.VSDX);
                                }

                                // MMain.LoopCounter grows once per saved document. Each extension
                                // case below follows the same long-path or direct-save pattern
                                // with its own SaveFileFormat.
                                MMain.LoopCounter += 1;
                                break;
                            }

                        case ".vdx":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VDX);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VDX);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }

                        case ".vssx":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSSX);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VSSX);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }

                        case ".vstx":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSTX);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VSTX);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }

                        case ".vsdm":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSDM);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VSDM);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }
                        case ".vstm":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSTM);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VSTM);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }

                        case ".vssm":
                            {
                                if (MMain.LongPathOpen)
                                {
                                    fs = global::Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                                    fs.SetLength(0L);
                                    officeDocument.Save(fs, SaveFileFormat.VSSM);
                                    fs.Dispose();
                                    fs = null;
                                }
                                else
                                {
                                    officeDocument.Save(path, SaveFileFormat.VSSM);
                                }

                                MMain.LoopCounter += 1;
                                break;
                            }
                    }

                    //changed file attribute Read only back to how it was before updated if needed
                    if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                    {
                        // After a successful save, the read-only attribute is put back here.
                        fileChange.SetReadOnly(path);
                    }

                    // Setting the helper to null tells the finally block that read-only has
                    // already been restored for this call.
                    fileChange = null;
                }

                // The document is released whether or not it was saved, and the thread entry is
                // cleared afterwards.
                officeDocument = null;

                //ClearThread in order to reduce number of parallel pooled threads
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                // Any other failure clears the thread entry and logs the file. If logging fails, a
                // second attempt uses that second exception's message.
                ProjectData.SetProjectError(ex);
                MMain.ClearThread(gActiveDocument, path);
                try
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex2.Message, strOwner, "n.a");
                    ProjectData.ClearProjectError();
                }

                ProjectData.ClearProjectError();
            }
            finally
            {
                //file was not saved (preview, no change, error): set Read only back, fileChange is null once the save restored it
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true && fileChange != null)
                {
                    // Reached on every exit, including the load-failure return. Read-only is
                    // restored only while fileChange is still set, that is, when the save path did
                    // not already restore it.
                    fileChange.SetReadOnly(path);
                }
            }
        }

        //-----------------------------------------------------------------
        //updateDocumentProperties
        //-----------------------------------------------------------------      
        public void updateDocumentProperties(Diagram officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // Applies the replacement list to the diagram's Creator, Desc, Keywords, Subject and
            // Title properties, each one only when its MMain flag is set. Each property has its
            // own loop with the same rules: compare, write, record and count.
            string strOriginalString;
            int I;                  //for main loop

            string sReplace;

            //creator
            if (MMain.inCreator)
            {
                // The property value is read once. Each later pass works on the result of the
                // previous change, not on this original value.
                strOriginalString = officeDocument.DocumentProps.Creator;

                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                {
                    sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                    // An ordinal comparison finds a change. When ReplaceString returns the same
                    // text, the pass records nothing and strOriginalString stays the same.
                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                    {
                        try
                        {
                            // The property is written first. If the setter throws, the record
                            // below is never queued and IsDocumentDirty keeps its earlier value.
                            officeDocument.DocumentProps.Creator = sReplace;

                            gArraySearchReplace = new ArraySearchReplace();
                            gArraySearchReplace.OldValue = strOriginalString;
                            gArraySearchReplace.NewValue = sReplace;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.Type = "Document Creator";
                            gArraySearchReplace.SharePointURL = path;

                            // One record per changed pass, holding the value before and after that
                            // pass, and one increment of MMain.VisioOtherChanges.
                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                            IsDocumentDirty = true;
                            gArraySearchReplace = null;
                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            // With MMain.TryCatchInfo false, each failure is added to
                            // MMain.SearchReplaceProblem as a numbered line with the path and the
                            // property name. Otherwise the failure is dropped without trace.
                            if (MMain.TryCatchInfo == false)
                            {
                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateDocumentProperty.Creator):" + ex.Message + "\r\n";

                            }
                            ProjectData.ClearProjectError();
                        }

                        // Without MMain.ContinueReplacements, the first pass that changes the
                        // value ends the loop, and later pairs are not tried on this property.
                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }

                        // Chaining: for the value "Alpha" and passes Alpha→Beta then Beta→Gamma,
                        // the second pass sees "Beta" and produces "Gamma". The result is two
                        // records and a final value of "Gamma".
                        strOriginalString = sReplace;
                    }
                }
            }

            //desc
            if (MMain.inDesc)
            {
                // Same loop for the description. Its condition also tests MMain.inDesc again,
                // which is already true inside this block.
                strOriginalString = officeDocument.DocumentProps.Desc;

                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                {
                    sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0 && MMain.inDesc)
                    {
                        try
                        {
                            officeDocument.DocumentProps.Desc = sReplace;

                            gArraySearchReplace = new ArraySearchReplace();
                            gArraySearchReplace.OldValue = strOriginalString;
                            gArraySearchReplace.NewValue = sReplace;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.Type = "Document Description";
                            gArraySearchReplace.SharePointURL = path;

                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                            IsDocumentDirty = true;
                            gArraySearchReplace = null;
                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (MMain.TryCatchInfo == false)
                            {
                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateDocumentProperty.Description):" + ex.Message + "\r\n";

                            }
                            ProjectData.ClearProjectError();
                        }

                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }

                        strOriginalString = sReplace;
                    }
                }
            }

            //Keywords
            if (MMain.inKeywords)
            {
                // Same chained loop for the keywords property.
                strOriginalString = officeDocument.DocumentProps.Keywords;

                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                {
                    sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                    {
                        try
                        {
                            officeDocument.DocumentProps.Keywords = sReplace;

                            gArraySearchReplace = new ArraySearchReplace();
                            gArraySearchReplace.OldValue = strOriginalString;
                            gArraySearchReplace.NewValue = sReplace;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.Type = "Document Keywords";
                            gArraySearchReplace.SharePointURL = path;

                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                            IsDocumentDirty = true;
                            gArraySearchReplace = null;
                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (MMain.TryCatchInfo == false)
                            {
                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateDocumentProperty.Keywords):" + ex.Message + "\r\n";

                            }
                            ProjectData.ClearProjectError();
                        }

                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }

                        strOriginalString = sReplace;
                    }
                }
            }

            //Subject
            if (MMain.inSubject)
            {
                // Same chained loop for the subject property.
                strOriginalString = officeDocument.DocumentProps.Subject;

                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                {
                    sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                    {
                        try
                        {
                            officeDocument.DocumentProps.Subject = sReplace;

                            gArraySearchReplace = new ArraySearchReplace();
                            gArraySearchReplace.OldValue = strOriginalString;
                            gArraySearchReplace.NewValue = sReplace;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.Type = "Document Subject";
                            gArraySearchReplace.SharePointURL = path;

                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                            IsDocumentDirty = true;
                            gArraySearchReplace = null;
                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (MMain.TryCatchInfo == false)
                            {
                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateDocumentProperty.Subject):" + ex.Message + "\r\n";

                            }
                            ProjectData.ClearProjectError();
                        }

                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }

                        strOriginalString = sReplace;
                    }
                }
            }

            //Title
            if (MMain.inTitle)
            {
                // Same chained loop for the title property.
                strOriginalString = officeDocument.DocumentProps.Title;

                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                {
                    sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                    {
                        try
                        {
                            officeDocument.DocumentProps.Title = sReplace;

                            gArraySearchReplace = new ArraySearchReplace();
                            gArraySearchReplace.OldValue = strOriginalString;
                            gArraySearchReplace.NewValue = sReplace;
                            gArraySearchReplace.AdditionalInfo = "n.a";
                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                            gArraySearchReplace.Type = "Document Title";
                            gArraySearchReplace.SharePointURL = path;

                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                            IsDocumentDirty = true;
                            gArraySearchReplace = null;
                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;

                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            if (MMain.TryCatchInfo == false)
                            {
                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateDocumentProperty.Title):" + ex.Message + "\r\n";

                            }
                            ProjectData.ClearProjectError();
                        }

                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }

                        strOriginalString = sReplace;
                    }
                }
            }
        }

        //---------------------------------
        //getOLE
        //---------------------------------               
        public void getOLE(Diagram officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            // Walks every shape on every page and shows a message box with the name of each shape
            // whose Type is Guide. Nothing is recorded or changed.
            foreach (Page page in officeDocument.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    if (shape.Type == TypeValue.Guide)
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox(shape.Name);
                    }
                }
            }
        }

        //---------------------------------
        //getHyperlinks
        //---------------------------------          
        public void getHyperlinks(Diagram officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            // Records every hyperlink with a non-empty address. For each link it collects the
            // shape's text, a position label, the address with any extra info, and an optional
            // link check, then queues it on MMain.myTSCHyperlinks. It also raises NrHyperlinks,
            // MMain.VisioHyperlinksCounter and, on broken results, NrBrokenLinksCounter.
            string tmpStr = "";
            string hpl = "";
            string position = "";
            foreach (Page objPage in officeDocument.Pages)
            {
                foreach (Shape objShape in objPage.Shapes)
                {
                    foreach (Hyperlink objHyperlink in objShape.Hyperlinks)
                    {
                        // Operators.CompareString treats a null string as empty, so links with
                        // either a null or an empty address are skipped and not counted.
                        if (Operators.CompareString(objHyperlink.Address.Value, "", false) != 0)
                        {   //this is to avoid blank spaces for Visio

                            //Create new instance of grid array
                            gHyperlink = new Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks();

                            //get text to display
                            try
                            {
                                // The display text is rebuilt for each hyperlink by joining the
                                // Text of every Txt item in the shape. Non-Txt formatting items
                                // are skipped, and a failing item is left out.
                                tmpStr = "";
                                foreach (FormatTxt objText in objShape.Text.Value)
                                {
                                    try
                                    {
                                        if (objText is Txt)
                                            tmpStr += (objText as Txt).Text.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                // If the shape's text cannot be enumerated at all, the title
                                // becomes "n.a".
                                tmpStr = "n.a";
                                ProjectData.ClearProjectError();
                            }

                            //Positioning
                            try
                            {
                                // Under "Trial" only the first three positions taken by this
                                // instance get a "Shape." label with the shape ID. The counter is
                                // shared with updateHyperlinks and never reset, so the fourth link
                                // and every later one get the limit message instead.
                                if (MMain.LStatus == "Trial")
                                {
                                    if (locVisioPositionsH < 3)
                                    {
                                        try
                                        {
                                            position = "Shape." + objShape.ID;
                                            locVisioPositionsH += 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            position = "n.a";
                                            ProjectData.ClearProjectError();
                                        }
                                    }
                                    else
                                    {
                                        position = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        position = "Shape." + objShape.ID;
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        position = "n.a";
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                position = "n.a";
                                ProjectData.ClearProjectError();
                            }

                            //hyperlink clean up
                            try
                            {
                                if (objHyperlink.ExtraInfo.Value != null && Operators.CompareString(objHyperlink.ExtraInfo.Value, "", false) != 0)
                                {
                                    hpl = objHyperlink.Address.Value + "?" + objHyperlink.ExtraInfo.Value;
                                }
                                else
                                {
                                    hpl = objHyperlink.Address.Value;
                                }

                                // A null result falls back to "n.a" so the record and the link
                                // check always get a string.
                                if (hpl == null)
                                { hpl = "n.a"; }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                hpl = "n.a";
                                ProjectData.ClearProjectError();
                            }
                            gHyperlink.LinkTitle = tmpStr;
                            gHyperlink.Hyperlink = hpl;

                            //hyperlink fetch
                            if (MMain.HyperlinkExists || MMain.CheckBrokenLinks)
                            {
                                // Link checks run only when MMain.HyperlinkExists or
                                // MMain.CheckBrokenLinks is set; otherwise the record says "No
                                // check". Under "Trial" at most ten links per document are
                                // checked.
                                if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                                {
                                    if (locHyperlinksCounter < 10)
                                    {
                                        gHyperlink.HyperlinkExists = MMain.CheckLinks(hpl, strDirectoryName, slash);
                                        try
                                        {
                                            // A result starting with "Broken link" raises the
                                            // broken counter. A null result makes StartsWith
                                            // throw, and the handler swallows that without
                                            // counting.
                                            if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                            {
                                                NrBrokenLinksCounter += 1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            ProjectData.ClearProjectError();
                                        }

                                        locHyperlinksCounter += 1;
                                    }
                                    else
                                    {
                                        // Links past the tenth in this document are recorded with
                                        // the limit message in place of a check result.
                                        gHyperlink.HyperlinkExists = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    gHyperlink.HyperlinkExists = MMain.CheckLinks(hpl, strDirectoryName, slash);

                                    try
                                    {
                                        if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
                                        {
                                            NrBrokenLinksCounter += 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }
                            else
                            {
                                // No check was requested, so the record carries a fixed marker and
                                // NrBrokenLinksCounter is left unchanged.
                                gHyperlink.HyperlinkExists = "No check";
                            }

                            gHyperlink.Position = position;
                            gHyperlink.Filename = strFileName;
                            gHyperlink.Folder = strDirectoryName;
                            gHyperlink.Extension = strExtension;
                            gHyperlink.LastModificationDate = strLastModificationDate;
                            gHyperlink.LastAccessDate = strLastAccessedDate;
                            gHyperlink.Owner = strOwner;
                            //SharePint Things
                            gHyperlink.SharePointURL = path;

                            //used when task pane is in replacement mode to populate Hyperlinks grid view control
                            try
                            {
                                // A failure to queue the record is swallowed, and the link is
                                // still counted below.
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
                                    // The link is stored under the value MMain.sha_1 returns for
                                    // the folder-plus-file path. Storage failures are swallowed.
                                    DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), hpl, true);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }

                            //number of hyperlinks increased
                            NrHyperlinks += 1;
                            // The document count and the global hyperlink total both grow once per
                            // non-empty link, whether or not it was checked.
                            MMain.VisioHyperlinksCounter += 1;

                            gHyperlink = null;
                        }
                    }
                }
            }
        }

        //---------------------------------
        //UpdateComment
        //---------------------------------          
        // For some reason list of shape attributes does not contain value comment, this function is left for extreme cases
        public void updateComment(Diagram officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // Runs the replacement list over every shape's Misc.Comment value using the same
            // chained, record-per-change loop as the property updates, and labels each record with
            // the shape ID.
            foreach (Page objPage in officeDocument.Pages)
            {
                foreach (Shape objShape in objPage.Shapes)
                {
                    // The comment is read once per shape, before the loop, so the chaining starts
                    // from this value.
                    string strOriginalString = objShape.Misc.Comment.Value;

                    for (int I = 1; I <= MMain.C.Count - 1; I += 2)
                    {
                        string replace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                        if (Operators.CompareString(strOriginalString, replace, false) != 0)
                        {
                            try
                            {
                                objShape.Misc.Comment.Value = replace;

                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = strOriginalString;
                                gArraySearchReplace.NewValue = replace;
                                // The label here is "Shape" followed directly by the ID. The
                                // hyperlink methods use "Shape." with a dot.
                                gArraySearchReplace.AdditionalInfo = "Shape" + objShape.ID;
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type = "Shape Comment";
                                gArraySearchReplace.SharePointURL = path;

                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                gArraySearchReplace = null;
                                MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateComment):" + ex.Message + "\r\n";

                                }
                                ProjectData.ClearProjectError();
                            }

                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }

                            strOriginalString = replace;
                        }
                    }
                }
            }
        }

        //---------------------------------
        //UpdateHyperlinks
        //---------------------------------          
        public void updateHyperlinks(Diagram officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // For each non-empty hyperlink it applies the replacement list to the address plus
            // extra info and then to the sub-address. Writes are filtered by MMain.intLinkType.
            // Unless MMain.bolHyperlinksOnly is set, the shape's text runs are also rewritten.
            // Each change is queued as a record tagged with the shape position.
            foreach (Page objPage in officeDocument.Pages)
            {
                foreach (Shape objShape in objPage.Shapes)
                {
                    foreach (Hyperlink objHyperlink in objShape.Hyperlinks)
                    {
                        // As in getHyperlinks, null and empty addresses compare equal to "" and
                        // are skipped.
                        if (Operators.CompareString(objHyperlink.Address.Value, "", false) != 0)
                        {   //this is to avoid blank spaces for Visio
                            string position;

                            try
                            {
                                // The position label follows the same trial rule as getHyperlinks
                                // and uses the same instance-wide counter, so scanning and
                                // replacing together use up the three labelled positions.
                                if (MMain.LStatus == "Trial")
                                {
                                    if (locVisioPositionsH < 3)
                                    {
                                        try
                                        {
                                            position = "Shape." + objShape.ID;
                                            locVisioPositionsH += 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            position = "n.a";
                                            ProjectData.ClearProjectError();
                                        }
                                    }
                                    else
                                    {
                                        position = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        position = "Shape." + objShape.ID;
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        position = "n.a";
                                        ProjectData.ClearProjectError();
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                position = "n.a";
                                ProjectData.ClearProjectError();
                            }

                            string strOriginalString;

                            try
                            {
                                // The address and extra info are joined with "?" so the
                                // replacement list sees the full link. A write below therefore
                                // puts the joined text into Address and clears ExtraInfo.
                                if (objHyperlink.ExtraInfo.Value != null && Operators.CompareString(objHyperlink.ExtraInfo.Value, "", false) != 0)
                                {
                                    strOriginalString = objHyperlink.Address.Value + "?" + objHyperlink.ExtraInfo.Value;
                                }
                                else
                                {
                                    strOriginalString = objHyperlink.Address.Value;
                                }

                                int I; //fot main loop

                                // Same odd-index loop over MMain.C. Each changed pass becomes the
                                // input to the next one.
                                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                                {
                                    string sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                                    {
                                        try
                                        {
                                            gArraySearchReplace = new ArraySearchReplace();
                                            string tmpstr = sReplace.Substring(0, 3).ToLower();
                                            switch (tmpstr ?? "")
                                            {
                                                case "ftp":
                                                    {
                                                        gArraySearchReplace.Type = "FTP";
                                                        break;
                                                    }

                                                case "mai":
                                                    {
                                                        gArraySearchReplace.Type = "Mail";
                                                        break;
                                                    }

                                                case "htt":
                                                    {
                                                        gArraySearchReplace.Type = "Hyperlink";
                                                        break;
                                                    }

                                                default:
                                                    {
                                                        gArraySearchReplace.Type = "File link";
                                                        break;
                                                    }
                                            }
                                            gArraySearchReplace.OldValue = strOriginalString;
                                            gArraySearchReplace.NewValue = sReplace;
                                            gArraySearchReplace.AdditionalInfo = position;
                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                            gArraySearchReplace.SharePointURL = path;

                                            // MMain.intLinkType chooses what is written: 1 writes
                                            // every change, 2 only File link values, 3 only
                                            // non-file values. Any other value writes nothing.
                                            // Only the written cases queue a record, set
                                            // IsDocumentDirty and raise the hyperlink counters.
                                            switch (MMain.intLinkType)
                                            {
                                                case 1:
                                                    {
                                                        objHyperlink.Address.Value = sReplace; objHyperlink.ExtraInfo.Value = ""; // sReplace already holds "?" + ExtraInfo
                                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                        IsDocumentDirty = true;

                                                        //increment hyperlink counter
                                                        NrHyperlinks += 1;
                                                        MMain.VisioHyperlinksCounter += 1;

                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        // Only a replacement classified as a file link is
                                                        // written under mode 2. Web, mail and FTP results
                                                        // are left unchanged on the shape.
                                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                                        {
                                                            objHyperlink.Address.Value = sReplace; objHyperlink.ExtraInfo.Value = "";
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                            IsDocumentDirty = true;

                                                            //increment hyperlink counter
                                                            NrHyperlinks += 1;
                                                            MMain.VisioHyperlinksCounter += 1;
                                                        }
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        // Mode 3 is the opposite of mode 2: it writes web,
                                                        // mail and FTP results and leaves file links alone.
                                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                                        {
                                                            objHyperlink.Address.Value = sReplace; objHyperlink.ExtraInfo.Value = "";
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                            IsDocumentDirty = true;

                                                            //increment hyperlink counter
                                                            NrHyperlinks += 1;
                                                            MMain.VisioHyperlinksCounter += 1;
                                                        }
                                                        break;
                                                    }
                                            }
                                            // The record field is cleared whether or not the case
                                            // enqueued it, so a skipped record is dropped.
                                            gArraySearchReplace = null;
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            if (MMain.TryCatchInfo == false)
                                            {
                                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateHyperlink.Address):" + ex.Message + "\r\n";
                                            }
                                            ProjectData.ClearProjectError();
                                        }

                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }

                                        // strOriginalString moves on to sReplace whether or not
                                        // the intLinkType case wrote it, so the next pair always
                                        // works on the replaced text.
                                        strOriginalString = sReplace;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                strOriginalString = "n.a";
                                ProjectData.ClearProjectError();
                            }

                            //repeat for Subaddress
                            try
                            {
                                // The sub-address gets its own chain starting from its current
                                // value, with the same type prefix and intLinkType filter. Its
                                // changes do not raise the hyperlink counters.
                                strOriginalString = objHyperlink.SubAddress.Value;
                                int I; //fot main loop

                                for (I = 1; I <= MMain.C.Count - 1; I += 2)
                                {
                                    string sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                                    {
                                        try
                                        {
                                            gArraySearchReplace = new ArraySearchReplace();
                                            // The prefix test is the same as for the address, but
                                            // the types carry a "SubAddress" prefix. Mode 2 and 3
                                            // compare against "SubAddress File link".
                                            string tmpstr = sReplace.Substring(0, 3).ToLower();
                                            switch (tmpstr ?? "")
                                            {
                                                case "ftp":
                                                    {
                                                        gArraySearchReplace.Type = "SubAddress FTP";
                                                        break;
                                                    }

                                                case "mai":
                                                    {
                                                        gArraySearchReplace.Type = "SubAddress Mail";
                                                        break;
                                                    }

                                                case "htt":
                                                    {
                                                        gArraySearchReplace.Type = "SubAddress URL";
                                                        break;
                                                    }

                                                default:
                                                    {
                                                        gArraySearchReplace.Type = "SubAddress File link";
                                                        break;
                                                    }
                                            }
                                            gArraySearchReplace.OldValue = strOriginalString;
                                            gArraySearchReplace.NewValue = sReplace;
                                            gArraySearchReplace.AdditionalInfo = position;
                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                            gArraySearchReplace.SharePointURL = path;

                                            switch (MMain.intLinkType)
                                            {
                                                case 1:
                                                    {
                                                        // Only the sub-address is written. Address and extra
                                                        // info are left as the address pass set them.
                                                        objHyperlink.SubAddress.Value = sReplace;
                                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                        IsDocumentDirty = true;
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        if (Operators.CompareString(gArraySearchReplace.Type, "SubAddress File link", false) == 0)
                                                        {
                                                            objHyperlink.SubAddress.Value = sReplace;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                            IsDocumentDirty = true;
                                                        }
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        if (Operators.CompareString(gArraySearchReplace.Type, "SubAddress File link", false) != 0)
                                                        {
                                                            objHyperlink.SubAddress.Value = sReplace;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                            IsDocumentDirty = true;
                                                        }
                                                        break;
                                                    }
                                            }
                                            gArraySearchReplace = null;
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            if (MMain.TryCatchInfo == false)
                                            {
                                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateHyperlink.SubAddress):" + ex.Message + "\r\n";
                                            }
                                            ProjectData.ClearProjectError();
                                        }

                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }

                                        strOriginalString = sReplace;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                strOriginalString = "n.a";
                                ProjectData.ClearProjectError();
                            }

                            // TextToDisplay
                            if (!MMain.bolHyperlinksOnly)
                            {
                                //We do this only for other modes except "Links Only"
                                try
                                {
                                    // The shape's text runs are processed once for each non-empty
                                    // hyperlink on the shape. After the first pass has written
                                    // them, a later pass finds only text that the list still
                                    // changes.
                                    foreach (FormatTxt objText in objShape.Text.Value)
                                    {
                                        try
                                        {
                                            if (objText is Txt)
                                            {
                                                // The chain starts from the run's Value, and each
                                                // change is written through its Text property.
                                                strOriginalString = (objText as Txt).Value.ToString();

                                                for (int J = 1; J <= MMain.C.Count - 1; J += 2)
                                                {
                                                    string sReplace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[J]), Conversions.ToString(MMain.C[J + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                                    if (Operators.CompareString(strOriginalString, sReplace, false) != 0)
                                                    {
                                                        try
                                                        {
                                                            (objText as Txt).Text = sReplace;

                                                            gArraySearchReplace = new ArraySearchReplace();
                                                            gArraySearchReplace.OldValue = strOriginalString;
                                                            gArraySearchReplace.NewValue = sReplace;
                                                            gArraySearchReplace.AdditionalInfo = "Shape" + objShape.ID;
                                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                            gArraySearchReplace.Type = "Hyperlink TextToDisplay";
                                                            gArraySearchReplace.SharePointURL = path;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                            IsDocumentDirty = true;

                                                            gArraySearchReplace = null;
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            if (MMain.TryCatchInfo == false)
                                                            {
                                                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateHyperlink.TextToDisplay):" + ex.Message + "\r\n";
                                                            }
                                                            ProjectData.ClearProjectError();
                                                        }

                                                        if (!MMain.ContinueReplacements)
                                                        {
                                                            break;
                                                        }

                                                        strOriginalString = sReplace;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            ProjectData.ClearProjectError();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                    }
                }
            }
        }

        //---------------------------------
        //UpdateText
        //---------------------------------          
        public void updateText(Diagram officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // Runs the replacement list over every Txt run of every shape on every page. Each
            // change becomes its own "Shape Text" record and raises MMain.VisioOtherChanges.
            foreach (Page objPage in officeDocument.Pages)
            {
                foreach (Shape objShape in objPage.Shapes)
                {
                    // Formatting items that are not Txt are skipped, and any failure while reading
                    // a run is swallowed so the next run is still processed.
                    foreach (FormatTxt objText in objShape.Text.Value)
                    {
                        try
                        {
                            if (objText is Txt)
                            {
                                string strOriginalString;
                                // Each run starts its own chain from its current Value. Runs are
                                // processed one at a time, so a match split across two runs is not
                                // found.
                                strOriginalString = (objText as Txt).Value.ToString();

                                for (int I = 1; I <= MMain.C.Count - 1; I += 2)
                                {
                                    string replace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                    if (Operators.CompareString(strOriginalString, replace, false) != 0)
                                    {
                                        try
                                        {
                                            (objText as Txt).Text = replace;

                                            gArraySearchReplace = new ArraySearchReplace();
                                            gArraySearchReplace.OldValue = strOriginalString;
                                            gArraySearchReplace.NewValue = replace;
                                            // The shape ID goes into AdditionalInfo, and the
                                            // record uses "Shape Text" as its type.
                                            gArraySearchReplace.AdditionalInfo = "Shape" + objShape.ID;
                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                            gArraySearchReplace.Type = "Shape Text";
                                            gArraySearchReplace.SharePointURL = path;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            IsDocumentDirty = true;

                                            gArraySearchReplace = null;
                                            MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            if (MMain.TryCatchInfo == false)
                                            {
                                                MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";

                                            }
                                            ProjectData.ClearProjectError();
                                        }

                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }

                                        strOriginalString = replace;
                                    }
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }
        }

        //---------------------------------
        //UpdateVBA
        //---------------------------------          
        public void updateVBA(Diagram officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // Runs the replacement list over the source text of each VBA module. Documents without
            // a VBA project are left untouched.
            string strOriginalString = "";
            string replace = "";

            //vba module  
            if (!(officeDocument.VbaProject == null))
            {
                // Each module is handled separately: its Codes text starts the chain, and every
                // changed pass is written back and recorded.
                foreach (Aspose.Diagram.Vba.VbaModule objModule in officeDocument.VbaProject.Modules)
                {
                    // The whole module source is one string, so a single pass can change several
                    // lines of code at once.
                    strOriginalString = objModule.Codes;
                    for (int I = 1; I <= MMain.C.Count - 1; I += 2)
                    {
                        replace = dh.ReplaceString(strOriginalString, Conversions.ToString(MMain.C[I]), Conversions.ToString(MMain.C[I + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                        if (Operators.CompareString(strOriginalString, replace, false) != 0)
                        {
                            try
                            {
                                // The module source is written before the record is built. If the
                                // write throws, the change is logged as a problem and not queued.
                                objModule.Codes = replace;

                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = strOriginalString;
                                gArraySearchReplace.NewValue = replace;
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type = "VBA";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                gArraySearchReplace = null;
                                MMain.VisioOtherChanges = MMain.VisioOtherChanges + 1;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter = MMain.SearchReplaceProblemCounter + 1;
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Visio: updateVBA):" + ex.Message + "\r\n";

                                }
                                ProjectData.ClearProjectError();
                            }

                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }

                            strOriginalString = replace;
                        }
                    }
                }
            }
        }
    }
}
