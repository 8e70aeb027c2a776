using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Properties;
using Aspose.Words.Saving;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Fields hold per-document state (counters, dirty flag, opening password, path separator,
    /// scratch records) that the open methods and the helpers they call share, so one instance
    /// works on one document at a time, and a later document on the same instance inherits every
    /// field the open methods do not reset.
    /// </summary>
    public class cWordTotal
    {
        /// <summary>
        /// Supplies ReplaceString, which every update helper except updateText calls once per
        /// find/replace pair with the caller's whole-word, case, wildcard and regex switches; a
        /// change is detected only by comparing its result with its input.
        /// </summary>
        private DocuHelpers.ReplacementFactory dh = new DocuHelpers.ReplacementFactory();
        /// <summary>
        /// Number of hyperlinks whose existence was checked in trial status; getHyperlinks stops
        /// checking at 10. Every open method sets it to 0 first, so the cap applies per document.
        /// </summary>
        private int locHyperlinksCounter;
        /// <summary>
        /// Trial-status check counter for OLE and image sources, capped at 10 by getOLELinks. No
        /// method in this class resets it, so the cap spans every document this instance scans.
        /// </summary>
        private int locOLECounter;
        /// <summary>
        /// Trial-status check counter for LINK field sources, capped at 10 by getLinkSources; like
        /// locOLECounter it is never reset here and counts across documents.
        /// </summary>
        private int locLinkSourceCounter;
        /// <summary>
        /// Used only when MMain.PrepareForMigration is on, to store each found link through
        /// InsertLink with a kind tag ('HPL', 'OLE' or 'LNK').
        /// </summary>
        private cDBWork DBWork = new cDBWork();
        /// <summary>
        /// Removes and restores the file-system read-only attribute around local scans and
        /// replacements; OpenDocumentReplacement sets this field to null after its save.
        /// </summary>
        private cFileWork fileChange = new cFileWork();
        /// <summary>
        /// Scratch row for getHyperlinks: created per HYPERLINK field, filled, queued into
        /// MMain.myTSCHyperlinks and then set to null.
        /// </summary>
        private GridArrays.ArrayHyperlinks gHyperlink;
        /// <summary>
        /// Summary row for the scan methods. The full scan fills this same object and enqueues it;
        /// only the ultra-fast paths set the field to null after the handoff.
        /// </summary>
        private GridArrays.ArrayFindDocuments gArrayFindDocuments = new GridArrays.ArrayFindDocuments();
        /// <summary>
        /// Scratch row for the replacement helpers: each written change gets a new object that is
        /// queued into MMain.myTSCSearchReplace and the field is then cleared.
        /// </summary>
        private GridArrays.ArraySearchReplace gArraySearchReplace = new GridArrays.ArraySearchReplace();
        /// <summary>
        /// Scratch row for getOLELinks, one per listed inline shape, queued into MMain.myTSCOLE.
        /// </summary>
        private GridArrays.ArrayOLEObjects gOLE = new GridArrays.ArrayOLEObjects();
        /// <summary>
        /// Scratch row for getLinkSources, one per LINK field, queued into MMain.myTSCLinkSources.
        /// </summary>
        private GridArrays.ArrayLinkSources gLinkSources = new GridArrays.ArrayLinkSources();
        /// <summary>
        /// Active-document entry for the file being processed; each open method creates a new one,
        /// adds it to MMain.myTSCActiveDocuments and passes the same object to MMain.ClearThread
        /// when done.
        /// </summary>
        private GridArrays.ArrayActiveDocuments gActiveDocument = new GridArrays.ArrayActiveDocuments();
        /// <summary>
        /// Per-document count of hyperlinks listed by getHyperlinks or addresses written by the
        /// hyperlink passes; reset to 0 by each open method and copied into the scan's summary row.
        /// </summary>
        private int NrHyperlinks = 0;
        /// <summary>
        /// Per-document count of OLE and image sources listed or changed; reset by each open
        /// method.
        /// </summary>
        private int NrOLE = 0;
        /// <summary>
        /// Per-document count of LINK fields listed, or of LINK sources changed by
        /// updateLinkSources; reset by each open method.
        /// </summary>
        private int NrLinkSources = 0;
        /// <summary>
        /// Counts check results beginning with 'Broken link' from all three get* helpers. The open
        /// methods do not reset it, so a summary row includes broken links found in earlier files
        /// scanned by the same instance.
        /// </summary>
        private int NrBrokenLinksCounter = 0;
        private string TemplateName = "";
        private string TemplatePath = "";
        /// <summary>
        /// Set true when a load throws IncorrectPasswordException and false only when a password
        /// load succeeds. It is not reset at the start of an open method, so it keeps its last
        /// value from the previous document on this instance.
        /// </summary>
        private bool DocProtected = false;
        /// <summary>
        /// The password that opened the current document; the replacement methods pass it to the
        /// save options so the saved file stays encrypted with the same password. It is only
        /// overwritten by a successful password load, not cleared between documents.
        /// </summary>
        private string usedPassOpen = "";
        /// <summary>
        /// Separator placed between folder and file name in every reported path. It starts as a
        /// backslash; the SharePoint methods set it to '/' and no method here sets it back.
        /// </summary>
        private string slash = "\\";
        /// <summary>
        /// Set true by any helper that writes a change; decides whether the replacement methods
        /// save, and is their result on SharePoint. Only the two checked-out early exits of the
        /// SharePoint replacement set it back to false.
        /// </summary>
        private bool IsDocumentDirty = false;
        /// <summary>
        /// Moderation status of the SharePoint item as read before editing, kept so every exit of
        /// the SharePoint replacement can write the original value back.
        /// </summary>
        private int intModerationStatus;

        /// <summary>
        /// Scans one local Word file and writes one summary row into MMain.myTSCFindDocuments, plus
        /// one row per hyperlink, inline OLE or image source and LINK field through the get*
        /// helpers. Load and processing failures are reported through MMain.BadFilesAdding instead
        /// of being thrown, and the ultra-fast return and every path through the main try block
        /// call MMain.ClearThread for the entry registered at the start.
        /// </summary>
        public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
        {
            // Index into MMain.CPasswordsImportList while the password retries run.
            int a = 0;
            string theTemplateName = "";
            string theTemplatePath = "";

            try
            {
                // A new active-document record per call, so the object added to the shared list is
                // exactly the one ClearThread later receives; if adding it fails the exception is
                // ignored and the scan still goes on.
                gActiveDocument = new GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
            }

            // Only the three link counts and the hyperlink trial counter are reset here;
            // NrBrokenLinksCounter, locOLECounter and locLinkSourceCounter keep values from
            // earlier files on this instance.
            NrHyperlinks = 0;

            NrOLE = 0;

            NrLinkSources = 0;

            locHyperlinksCounter = 0;
            // Ultra-fast mode never opens the document: the summary row is built only from the
            // file-system values the caller passed, every count is zero, the template and
            // SharePoint columns are 'n.a', and lngFileSize is stored as raw bytes without the
            // unit conversion the full scan applies.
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

                // Dates arrive as strings; a value Information.IsDate rejects, such as an empty
                // string, is replaced by the current time so the row is still queued.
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
                gArrayFindDocuments.SharePointURL = "n.a";
                // The row is handed to the shared queue, after which the field is set to null.
                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;
                // The active-document entry is released here because this return skips the release
                // calls further down.
                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            // The read-only attribute is removed before opening and set again near the end of the
            // try block, or in the finally block when the scan fails. This applies only to files
            // that were read-only, and only when ChangeReadOnlyDocuments is on.
            if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                fileChange.RemoteReadOnly(path);
            // fs is used only with MMain.LongPathOpen, where the file is opened through
            // Alphaleonis.Win32.Filesystem (AlphaFS) and Aspose.Words reads the document from that
            // stream.
            FileStream fs = null;
            Document officeDocument = null;

            try
            {
                try
                {
                    // Two load routes: a stream from AlphaFS when LongPathOpen is set, or
                    // Aspose.Words opening the path itself. Either throws
                    // IncorrectPasswordException for an encrypted file, which the catch below
                    // turns into DocProtected.
                    if (MMain.LongPathOpen)
                    {
                        fs = Alphaleonis.Win32.Filesystem.File.OpenRead(path);
                        officeDocument = new Document(fs);
                        // The stream is closed as soon as the Document has been built from it, so
                        // the file is not held open during the scan.
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        officeDocument = new Document(path);
                    }
                }
                catch (IncorrectPasswordException ex)
                {
                    // A wrong or missing password does not end the scan; it marks the document
                    // protected so the retry block can try the configured passwords. The stream of
                    // the failed attempt is closed first.
                    DocProtected = true;
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                }
                // Retries only when a single password is configured (PasswordOpen non-empty) or
                // the password list is enabled; otherwise DocProtected stays true and the file is
                // reported as password protected further down.
                if (DocProtected & ((MMain.PasswordOpen.Length > 0) | MMain.MultiplePasswords))
                {
                    // Clears any partial result before the retries so officeDocument is set only
                    // by a successful password load.
                    officeDocument = null;
                    try
                    {
                        if (MMain.LongPathOpen)
                        {
                            // A new stream is needed because the one used for the first attempt
                            // was disposed in the catch above; each load has to read from the
                            // start of the file.
                            fs = Alphaleonis.Win32.Filesystem.File.OpenRead(path);
                        }
                        if (MMain.MultiplePasswords)
                        {
                            // Tries list items 1, 3, 5 and so on while the index is at most Count;
                            // with 4 items, items 1 and 3 are tried, with 5 items 1, 3 and 5. The
                            // first password that loads the document clears DocProtected, is kept
                            // in usedPassOpen and ends the loop.
                            int max = MMain.CPasswordsImportList.Count;
                            a = 1;
                            while (a <= max)
                            {
                                try
                                {
                                    // Each attempt gets its own LoadOptions carrying only that
                                    // candidate password.
                                    LoadOptions loadOptions = new LoadOptions();
                                    loadOptions.Password = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                    try
                                    {
                                        if (MMain.LongPathOpen)
                                        {
                                            officeDocument = new Document(fs, loadOptions);
                                        }
                                        else
                                        {
                                            officeDocument = new Document(path, loadOptions);
                                        }
                                        DocProtected = false;
                                        usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Every failed load, wrong password included, lands in
                                        // this inner catch, so DocProtected keeps its value of
                                        // true and the loop moves on. With LongPathOpen the
                                        // consumed stream is replaced by a fresh one so the next
                                        // candidate reads from byte zero.
                                        officeDocument = null;
                                        if (MMain.LongPathOpen)
                                        {
                                            fs.Dispose();
                                            fs = null;
                                            fs = Alphaleonis.Win32.Filesystem.File.OpenRead(path);
                                        }
                                    }
                                }
                                catch (IncorrectPasswordException ex)
                                {
                                    DocProtected = true;
                                }
                                // Steps by two, so items at even positions of the list are never
                                // tried as passwords.
                                a += 2;
                            }
                        }
                        else
                        {
                            // Single-password mode: one attempt with MMain.PasswordOpen; success
                            // clears DocProtected and keeps the password in usedPassOpen,
                            // IncorrectPasswordException leaves the document protected.
                            try
                            {
                                LoadOptions loadOptions = new LoadOptions();
                                loadOptions.Password = MMain.PasswordOpen;

                                if (MMain.LongPathOpen)
                                {
                                    officeDocument = new Document(fs, loadOptions);
                                }
                                else
                                {
                                    officeDocument = new Document(path, loadOptions);
                                }
                                DocProtected = false;
                                usedPassOpen = MMain.PasswordOpen;
                            }
                            catch (IncorrectPasswordException ex)
                            {
                                DocProtected = true;
                            }
                        }
                        // The stream opened for the retries is closed once the attempts finish,
                        // whatever their outcome.
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other failure during the retries is swallowed after closing the
                        // stream; DocProtected alone decides what follows.
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                    }
                }

                // From here the document is open. The three get* helpers add to NrHyperlinks,
                // NrOLE, NrLinkSources and NrBrokenLinksCounter, so they must run before those
                // counters are copied into the summary row.
                if (!DocProtected)
                {
                    a += 1;
                    // Run-wide totals: one more Word document and its byte size.
                    MMain.WordCounter += 1;
                    MMain.WordSizeCounter += lngFileSize;
                    getHyperlinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);
                    getOLELinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);
                    getLinkSources(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);

                    // The template comes from AttachedTemplate when set, otherwise from the
                    // built-in Template property placed in the current user's roaming Templates
                    // folder, otherwise both columns become 'n.a'. Operators.CompareString treats
                    // a null string as empty, so a null property falls through like an empty one.
                    if (Operators.CompareString(officeDocument.AttachedTemplate, "", false) != 0)
                    {
                        theTemplatePath = officeDocument.AttachedTemplate;
                        // The name is the text after the last backslash: an attached template
                        // 'T:\tpl\Report.dotx' gives 'Report.dotx'. With no backslash LastIndexOf
                        // returns -1, so Substring(0) keeps the whole string.
                        theTemplateName = theTemplatePath.Substring(theTemplatePath.LastIndexOf("\\") + 1);
                    }
                    // probably attached template never went through linked template editor
                    else if (Operators.CompareString(officeDocument.BuiltInDocumentProperties.Template, "", false) != 0)
                    {
                        theTemplateName = officeDocument.BuiltInDocumentProperties.Template;
                        // The folder is built from Environment.UserName under the standard
                        // per-user roaming Microsoft Templates location, so it names the account
                        // running the scan, not anything stored in the document.
                        theTemplatePath = @"C:\Users\" + Environment.UserName + @"\AppData\Roaming\Microsoft\Templates\";
                        if (Operators.CompareString(theTemplateName, "", false) != 0)
                        {
                            // The non-empty test always holds here because the branch itself
                            // required a non-empty Template. A name without a dot, such as
                            // 'Normal', is replaced by a default file name chosen from the
                            // document's extension; a name with a dot is kept.
                            if (theTemplateName.LastIndexOf(".") < 0)
                            {
                                // An extension string of length 5 picks 'normal.dotm', any other
                                // length 'normal.dot'. Counting the dot, '.docx' and '.docm' have
                                // 5 characters and '.doc' has 4.
                                if (strExtension.Length == 5)
                                {
                                    theTemplateName = "normal.dotm";
                                }
                                else
                                {
                                    theTemplateName = "normal.dot";
                                }
                            }
                            // The path is folder plus name, for example the Templates folder
                            // followed by 'normal.dotm' for a '.docx' file whose Template property
                            // is 'Normal'.
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                        else if (strExtension.Length == 5)
                        {
                            theTemplateName = "normal.dotm";
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                        else
                        {
                            theTemplateName = "normal.dot";
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                    }
                    // for some reason template attribute is null in metadata - should never happen in 99.99% of cases
                    else
                    {
                        // Neither an attached template nor a Template property was found, so both
                        // columns are marked 'n.a'.
                        theTemplateName = "n.a";
                        theTemplatePath = "n.a";
                    }
                    // The inclusion switches are applied after the derivation, so each column can
                    // be blanked to 'n.a' on its own while the other keeps its value.
                    if (!MMain.IncludeTemplateName)
                    {
                        theTemplateName = "n.a";
                    }
                    if (!MMain.IncludeTemplatePath)
                    {
                        theTemplatePath = "n.a";
                    }
                    string strFileSize = "";
                    // MMain.FileSize selects the unit: 1 bytes, 2 kilobytes, 3 megabytes, 4
                    // gigabytes, dividing by 1024 per step and rounding to two decimals. Any other
                    // value leaves strFileSize empty, and converting that empty string to a double
                    // below throws, which sends the file to the catch block as a bad file.
                    switch (MMain.FileSize)
                    {
                        case 1:
                            {
                                strFileSize = Conversions.ToString(lngFileSize);
                                break;
                            }
                        case 2:
                            {
                                // Example: 1,536 bytes / 1024 = 1.5, stored as '1.5'.
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d, 2));
                                break;
                            }
                        case 3:
                            {
                                // Example: 1,500,000 bytes / 1024 / 1024 = 1.430511..., rounded to
                                // 1.43.
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d, 2));
                                break;
                            }
                        case 4:
                            {
                                // Example: 3,221,225,472 bytes is exactly 3 gigabytes.
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d / 1024d, 2));
                                break;
                            }
                    }

                    // The counts copied here are the ones the get* helpers accumulated for this
                    // document, except the broken-link count, which also holds earlier files'
                    // results on this instance.
                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = NrOLE;
                    gArrayFindDocuments.NumberOfLinkSources = NrLinkSources;
                    // Word documents carry no pivot-table count in this class; the column is
                    // always 0.
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;
                    gArrayFindDocuments.Folder = strDirectoryName;
                    // ugly datatype, need to use string & convert float (Cdbl)
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSize);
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
                    gArrayFindDocuments.TemplateName = theTemplateName;
                    gArrayFindDocuments.TemplatePath = theTemplatePath;
                    gArrayFindDocuments.Extension = strExtension;
                    gArrayFindDocuments.SharePointURL = "n.a";

                    // With SkipFilesWithoutLinks the row is queued only if at least one hyperlink,
                    // OLE or image source or LINK field was counted; broken links alone do not
                    // qualify a file, and the row is then simply not queued.
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        if ((NrHyperlinks != 0) | (NrOLE != 0) | (NrLinkSources != 0))
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }
                }
                else
                {
                    // Every space in the path is replaced by the non-breaking space character 160
                    // before it is reported, as in every BadFilesAdding call in this class.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner);
                }

                // On this path the read-only attribute is restored here and again by the finally
                // block, both times under the same condition.
                if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                {
                    fileChange.SetReadOnly(path);
                }
                // The Document reference is dropped before the active-document entry is released.
                officeDocument = null;
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex1)
            {
                // The entry is released first, so a failure while building the report cannot leave
                // the document registered as active.
                MMain.ClearThread(gActiveDocument, path);
                try
                {
                    // Two library messages are matched by their exact wording and mapped to one
                    // text about unsupported or corrupted files: a failed cast and a
                    // corrupted-document load. Any other message is reported as it is.
                    if (ex1.Message.Contains("Unable to cast object of type") | ex1.Message.Contains("The document appears to be corrupted and cannot be loaded."))
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document format is not supported (older than Office 97) or file is corrupted", strOwner);
                    }
                    else
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex1.Message, strOwner);
                    }
                }
                catch (Exception ex)
                {
                    // If building the report throws, the message of that second exception is
                    // reported instead.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                }
            }
            finally
            {
                // Runs after success, after a handled failure and when an exception escapes, so a
                // file whose attribute was removed at the start gets it back in every case.
                if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                {
                    fileChange.SetReadOnly(path);
                }
            }
        }

        /// <summary>
        /// SharePoint counterpart of OpenDocumentScan: the file is downloaded into memory through
        /// the client object model instead of read from disk, each row carries path as its
        /// SharePoint URL, and files reported as failed or protected are also removed from
        /// MMain.sSharePointFilesClean. There is no read-only handling and no finally block here.
        /// </summary>
        public void OpenDocumentScanSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string FileRef)
        {
            int a = 0;
            // Created up front because the password retries load from this same buffer; when the
            // first load throws, the buffer stays open with the downloaded bytes.
            MemoryStream objMemoryStream = new MemoryStream();
            // Sets the shared separator to '/' for this instance, so folder + slash + file paths
            // built by the helpers use forward slashes; later local calls on the same instance
            // also get '/'.
            slash = "/";
            string theTemplateName = "";
            string theTemplatePath = "";

            try
            {
                gActiveDocument = new GridArrays.ArrayActiveDocuments();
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

            locHyperlinksCounter = 0;
            // Ultra-fast mode as in the local scan, except that the SharePoint URL column holds
            // path.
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
                gArrayFindDocuments.SharePointURL = path;
                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;
                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            // officeDocument stays null until a load succeeds; the later steps read it only when
            // DocProtected is false.
            Document officeDocument = null;
            try
            {
                try
                {
                    // '#' is written as '%23' because an unescaped '#' in a URL starts the
                    // fragment and would cut the server-relative address short.
                    FileRef = FileRef.Replace("#", "%23");
                    // OpenBinaryDirect streams the file through MMain.mainCtx; the bytes are
                    // copied one by one into the memory stream until ReadByte returns -1, the
                    // end-of-stream value.
                    Microsoft.SharePoint.Client.FileInformation fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    int data = fileInfo.Stream.ReadByte();
                    while (data != -1)
                    {
                        objMemoryStream.WriteByte((byte)data);
                        data = fileInfo.Stream.ReadByte();
                    }
                    // Rewinds so Aspose.Words reads from the first byte of the buffer.
                    objMemoryStream.Position = 0;
                    officeDocument = new Document(objMemoryStream);
                    // Runs only when the load succeeds. If the constructor throws
                    // IncorrectPasswordException, control jumps to the catch and the memory stream
                    // keeps the downloaded bytes for the retries.
                    fileInfo.Dispose();
                    fileInfo = null;
                    objMemoryStream.Dispose();
                    objMemoryStream = null;
                }
                catch (IncorrectPasswordException ex)
                {
                    DocProtected = true;
                }
                // Same retry rule as the local scan: a single configured password or the password
                // list.
                if (DocProtected & ((MMain.PasswordOpen.Length > 0) | MMain.MultiplePasswords))
                {
                    officeDocument = null;

                    try
                    {
                        if (MMain.MultiplePasswords)
                        {
                            int max = MMain.CPasswordsImportList.Count;

                            a = 1;
                            // Same walk over items 1, 3, 5 and so on of the password list. Each
                            // attempt first rewinds the shared memory stream, because the failed
                            // attempt before it has advanced its position.
                            while (a <= max)
                            {
                                try
                                {
                                    LoadOptions loadOptions = new LoadOptions();
                                    loadOptions.Password = Conversions.ToString(MMain.CPasswordsImportList[a]);

                                    try
                                    {
                                        objMemoryStream.Position = 0;
                                        officeDocument = new Document(objMemoryStream, loadOptions);
                                        DocProtected = false;
                                        usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed candidate leaves officeDocument null and
                                        // DocProtected true, and the loop moves two items on.
                                        officeDocument = null;
                                    }
                                }
                                catch (IncorrectPasswordException ex)
                                {
                                    DocProtected = true;
                                }
                                a += 2;
                            }
                        }
                        else
                        {
                            try
                            {
                                LoadOptions loadOptions = new LoadOptions();
                                loadOptions.Password = MMain.PasswordOpen;
                                // Single-password attempt on the same buffered bytes, rewound
                                // first.
                                objMemoryStream.Position = 0;
                                officeDocument = new Document(objMemoryStream, loadOptions);
                                DocProtected = false;
                                usedPassOpen = MMain.PasswordOpen;
                            }
                            catch (IncorrectPasswordException ex)
                            {
                                DocProtected = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Same processing as the local scan, but every helper gets path as its SharePoint
                // URL argument so each row it queues carries the item's location.
                if (!DocProtected)
                {
                    a += 1;
                    MMain.WordCounter += 1;
                    MMain.WordSizeCounter += lngFileSize;
                    getHyperlinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);
                    getOLELinks(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);
                    getLinkSources(officeDocument, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);

                    // Same template derivation as the local scan; AttachedTemplate is still split
                    // at the last backslash, not at a forward slash.
                    if (Operators.CompareString(officeDocument.AttachedTemplate, "", false) != 0)
                    {
                        theTemplatePath = officeDocument.AttachedTemplate;
                        theTemplateName = theTemplatePath.Substring(theTemplatePath.LastIndexOf("\\") + 1);
                    }
                    // probably attached template never went through linked template editor
                    else if (Operators.CompareString(officeDocument.BuiltInDocumentProperties.Template, "", false) != 0)
                    {
                        theTemplateName = officeDocument.BuiltInDocumentProperties.Template;
                        // The fallback folder belongs to the machine and account running the scan,
                        // not to the SharePoint site.
                        theTemplatePath = @"C:\Users\" + Environment.UserName + @"\AppData\Roaming\Microsoft\Templates\";
                        if (Operators.CompareString(theTemplateName, "", false) != 0)
                        {
                            if (theTemplateName.LastIndexOf(".") < 0)
                            {
                                if (strExtension.Length == 5)
                                {
                                    theTemplateName = "normal.dotm";
                                }
                                else
                                {
                                    theTemplateName = "normal.dot";
                                }
                            }
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                        else if (strExtension.Length == 5)
                        {
                            theTemplateName = "normal.dotm";
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                        else
                        {
                            theTemplateName = "normal.dot";
                            theTemplatePath = theTemplatePath + theTemplateName;
                        }
                    }
                    // for some reason template attribute is null in metadata - should never happen in 99.99% of cases
                    else
                    {
                        theTemplateName = "n.a";
                        theTemplatePath = "n.a";
                    }
                    if (!MMain.IncludeTemplateName)
                    {
                        theTemplateName = "n.a";
                    }
                    if (!MMain.IncludeTemplatePath)
                    {
                        theTemplatePath = "n.a";
                    }
                    string strFileSize = "";
                    // Same unit table as the local scan; an unlisted MMain.FileSize value leaves
                    // the string empty and the conversion below throws into the catch.
                    switch (MMain.FileSize)
                    {
                        case 1:
                            {
                                strFileSize = Conversions.ToString(lngFileSize);
                                break;
                            }
                        case 2:
                            {
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d, 2));
                                break;
                            }
                        case 3:
                            {
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d, 2));
                                break;
                            }
                        case 4:
                            {
                                strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024d / 1024d / 1024d, 2));
                                break;
                            }
                    }

                    // The counts are those gathered by the helpers above for this document, except
                    // the broken-link total, which carries over across documents on this instance.
                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;

                    gArrayFindDocuments.NumberOfOLELinks = NrOLE;

                    gArrayFindDocuments.NumberOfLinkSources = NrLinkSources;

                    gArrayFindDocuments.NumberOfPivotTables = 0;

                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;

                    gArrayFindDocuments.Folder = strDirectoryName;
                    // ugly datatype, need to use string & convert float (Cdbl)
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSize);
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
                    gArrayFindDocuments.TemplateName = theTemplateName;
                    gArrayFindDocuments.TemplatePath = theTemplatePath;
                    gArrayFindDocuments.Extension = strExtension;
                    // The SharePoint URL column gets path here, where the local scan writes 'n.a'.
                    gArrayFindDocuments.SharePointURL = path;
                    if (MMain.SkipFilesWithoutLinks)
                    {
                        if ((NrHyperlinks != 0) | (NrOLE != 0) | (NrLinkSources != 0))
                        {
                            MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                        }
                    }
                    else
                    {
                        MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                    }
                }
                else
                {
                    // A protected file is both reported and removed from
                    // MMain.sSharePointFilesClean; the catch paths below do the same for failures.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner);
                    MMain.sSharePointFilesClean.Remove(path);
                }
                officeDocument = null;
                // The active-document entry is released after a completed scan, whether the file
                // was processed or reported as protected.
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex1)
            {
                // Released before reporting, so a failure in the reporting cannot leave the entry
                // registered.
                MMain.ClearThread(gActiveDocument, path);
                try
                {
                    // Same message mapping as the local scan, with each branch also removing path
                    // from sSharePointFilesClean.
                    if (ex1.Message.Contains("Unable to cast object of type") | ex1.Message.Contains("The document appears to be corrupted and cannot be loaded."))
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document format is not supported (older than Office 97) or file is corrupted", strOwner);
                        MMain.sSharePointFilesClean.Remove(path);
                    }
                    else
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex1.Message, strOwner);
                        MMain.sSharePointFilesClean.Remove(path);
                    }
                }
                catch (Exception ex)
                {
                    // If building the report throws, that exception's message is reported instead
                    // and the path is still removed from the list.
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                    MMain.sSharePointFilesClean.Remove(path);
                }
            }
        }

        /// <summary>
        /// Runs the selected replacement passes on one SharePoint file, uploads the changed bytes,
        /// and manages moderation status and check-out around the edit. file is a late-bound item
        /// object whose named properties (versioning settings, SiteURL, fileref, CheckedOutUserID
        /// and others) are read through NewLateBinding.LateGet. The result is IsDocumentDirty as it
        /// stands at the end of the main try block; the early exits and the catch return false.
        /// </summary>
        public bool OpenDocumentReplacementSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool inDocumentTemplate, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner, string FileRef, object file)
        {
            // Filled only when SPLastModifiedDate is on; fileModified and fileEditor are what the
            // metadata restore after saving writes into Modified and Editor.
            DateTime fileModified = default(DateTime);
            Microsoft.SharePoint.Client.FieldUserValue fileEditor = null;
            Document officeDocument = null;
            bool documentChanged = false;
            int a = 0;
            // Holds the downloaded bytes for the first load and the password retries; a new stream
            // is created for the save.
            ResultCollections.cResultCollections myResultsReplace = new ResultCollections.cResultCollections();
            MemoryStream objMemoryStream = new MemoryStream();
            slash = "/";
            // The four library settings read here choose the moderation handling, whether
            // check-out unpublishes first, and which check-in block runs at the end. These reads
            // are outside any try block, so a failing property read throws straight to the caller.
            bool EnableVersioning = Conversions.ToBoolean(
        Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "EnableVersioning", new object[] { }, null, null, null));
            bool EnableModeration = Conversions.ToBoolean(
        Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "EnableModeration", new object[] { }, null, null, null));
            bool EnableMinorVersions = Conversions.ToBoolean(
        Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "EnableMinorVersions", new object[] { }, null, null, null));
            bool EnableAttachments = Conversions.ToBoolean(
        Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "EnableAttachments", new object[] { }, null, null, null));

            if (MMain.SPLastModifiedDate)
            {
                // Read only with SPLastModifiedDate; fileModified takes the item's
                // Last_X0020_Modified value and fileEditor its Editor user value for the later
                // restore.
                DateTime fileCreated = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "created", new object[] { }, null, null, null));
                DateTime fileLastModified = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
                fileModified = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
                var fileAuthor = (Microsoft.SharePoint.Client.FieldUserValue)Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "Author", new object[] { }, null, null, null);
                fileEditor = (Microsoft.SharePoint.Client.FieldUserValue)Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "Editor", new object[] { }, null, null, null);
                DateTime fileModifiedDate = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "SMLastModifiedDate", new object[] { }, null, null, null));
                int fileLevel = Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "Level", new object[] { }, null, null, null));
            }

            try
            {
                gActiveDocument = new GridArrays.ArrayActiveDocuments();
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

            // Resets the per-document counters; NrBrokenLinksCounter and the OLE and link-source
            // trial counters are left as they are.
            locHyperlinksCounter = 0;
            Microsoft.SharePoint.Client.ClientContext ctx = null;
            Microsoft.SharePoint.Client.File f = null;
            Microsoft.SharePoint.Client.ListItem fileItem = null;
            // Checkout is true only when this run checked the file out; it selects the check-in
            // blocks after the save and the undo in the catch. ModerationChanged records that the
            // status was switched to 2 and must be written back.
            bool Checkout = false;
            bool ModerationChanged = false;

            try
            {
                try
                {
                    // Executes any request still queued on the shared context before the direct
                    // download through that context.
                    if (MMain.mainCtx.HasPendingRequest)
                    {
                        MMain.mainCtx.ExecuteQuery();
                    }
                    // Escapes '#' so the server-relative URL is not cut at a fragment marker.
                    FileRef = FileRef.Replace("#", "%23");
                    Microsoft.SharePoint.Client.FileInformation fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    int data = fileInfo.Stream.ReadByte();
                    while (data != -1)
                    {
                        objMemoryStream.WriteByte((byte)data);
                        data = fileInfo.Stream.ReadByte();
                    }
                    objMemoryStream.Position = 0;
                    // Unlike the scan, the memory stream is kept after a successful load and only
                    // replaced when the save creates a new one.
                    officeDocument = new Document(objMemoryStream);
                    fileInfo.Dispose();
                    fileInfo = null;
                }
                catch (IncorrectPasswordException ex)
                {
                    DocProtected = true;
                }
                // Same retry rule as the scans: a single configured password or the password list.
                if (DocProtected & ((MMain.PasswordOpen.Length > 0) | MMain.MultiplePasswords))
                {
                    officeDocument = null;

                    try
                    {
                        if (MMain.MultiplePasswords)
                        {
                            int max = MMain.CPasswordsImportList.Count;

                            // Tries items 1, 3, 5 and so on of the password list, rewinding the
                            // buffer before each attempt; the first success ends the loop.
                            a = 1;
                            while (a <= max)
                            {
                                try
                                {
                                    LoadOptions loadOptions = new LoadOptions();
                                    loadOptions.Password = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                    try
                                    {
                                        objMemoryStream.Position = 0;
                                        officeDocument = new Document(objMemoryStream, loadOptions);
                                        DocProtected = false;
                                        usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        officeDocument = null;
                                    }
                                }
                                catch (IncorrectPasswordException ex)
                                {
                                    DocProtected = true;
                                }
                                a += 2;
                            }
                        }
                        else
                        {
                            // Single-password attempt on the buffered bytes.
                            try
                            {
                                LoadOptions loadOptions = new LoadOptions();
                                loadOptions.Password = MMain.PasswordOpen;
                                objMemoryStream.Position = 0;
                                officeDocument = new Document(objMemoryStream, loadOptions);
                                DocProtected = false;
                                usedPassOpen = MMain.PasswordOpen;
                            }
                            catch (IncorrectPasswordException ex)
                            {
                                DocProtected = true;
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Only here does a failure during the retries end the method: the entry is
                        // released, the file reported and false returned before any SharePoint
                        // state is touched.
                        MMain.ClearThread(gActiveDocument, path);
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex1.Message, strOwner);
                        return documentChanged;
                    }
                }

                // A separate ClientContext is opened for the item's own site URL and given the
                // main context's credentials, authentication mode and forms-login data. Check-out,
                // check-in and list-item updates go through it, while download and upload use
                // MMain.mainCtx.
                ctx = new Microsoft.SharePoint.Client.ClientContext(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "SiteURL", new object[] { }, null, null, null).ToString());
                ctx.Credentials = MMain.mainCtx.Credentials;
                ctx.AuthenticationMode = MMain.mainCtx.AuthenticationMode;
                ctx.FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo;
                Checkout = false;
                // The server-relative path from the late-bound 'fileref' property is passed as
                // decoded text through ResourcePath.FromDecodedUrl, while the download above
                // escapes '#' by hand.
                var efile = Microsoft.SharePoint.Client.ResourcePath.FromDecodedUrl(Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "fileref", new object[] { }, null, null, null)));
                f = ctx.Web.GetFileByServerRelativePath(efile);
                // Two round trips: the File must be loaded before its ListItemAllFields can be
                // requested and loaded.
                ctx.Load(f);
                ctx.ExecuteQuery();
                fileItem = f.ListItemAllFields;
                ctx.Load(fileItem);
                ctx.ExecuteQuery();

                // The original status is kept in the instance field so every later exit can
                // compare with it and write it back.
                intModerationStatus = Conversions.ToInteger(fileItem["_ModerationStatus"]);
                try
                {
                    // When the library uses content approval, or versioning with minor versions,
                    // an item with status 0 or 1 is set to 2 before editing and ModerationChanged
                    // is recorded. A failure here is ignored and leaves ModerationChanged false,
                    // so no restore is attempted for it.
                    if ((EnableModeration | (EnableVersioning & EnableMinorVersions)) & (intModerationStatus == 0 | intModerationStatus == 1))
                    {
                        fileItem["_ModerationStatus"] = 2;
                        fileItem.Update();
                        ctx.ExecuteQuery();
                        ModerationChanged = true;
                    }
                }
                catch (Exception ex)
                {
                }
                // Check-out mode. A file nobody has out is checked out by this run and Checkout is
                // set. With versioning and minor versions but no approval, an item with status 1
                // is unpublished before the check-out.
                if (MMain.SPReplaceMagicCheckOut)
                {
                    if (f.CheckOutType == Microsoft.SharePoint.Client.CheckOutType.None)
                    {
                        if (EnableVersioning & EnableMinorVersions & !EnableModeration && intModerationStatus == 1)
                        {
                            f.UnPublish("ReplaceMagic unpublish major version");
                        }
                        f.CheckOut();
                        Checkout = true;
                        ctx.ExecuteQuery();
                    }
                    else
                    {
                        // File already checked out. With SPEnforceCheckIn it is checked in with
                        // OverwriteCheckIn, unpublished when the same versioning settings apply
                        // and the status is 0, and checked out again for this run. Otherwise a
                        // non-empty CheckedOutUserID makes the method report the file and return
                        // false. Any exception in this block is swallowed, leaving Checkout false
                        // and processing going on.
                        try
                        {
                            if (MMain.SPEnforceCheckIn)
                            {
                                if (f.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                                {
                                    // check in file - forced check-in
                                    f.CheckIn("ReplaceMagic forced check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                    ctx.ExecuteQuery();
                                    try
                                    {
                                        if (EnableVersioning & EnableMinorVersions & !EnableModeration && intModerationStatus == 0)
                                        {
                                            f.UnPublish("ReplaceMagic unpublish major version");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    f.CheckOut();
                                    Checkout = true;
                                    ctx.ExecuteQuery();
                                }
                            }
                            else if (Operators.ConditionalCompareObjectNotEqual(
                            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null), "", false))
                            {
                                // The message names the user from the late-bound CheckedOutUserID
                                // property; Operators.AddObject concatenates it with the text
                                // whatever its runtime type.
                                string msg = Conversions.ToString(Operators.AddObject(Operators.AddObject("Document checked-out by ",
                                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)), " and cannot be changed!"));
                                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), msg, strOwner);
                                // Writes the saved status back only if it differs from the current
                                // value; failures are ignored because the method is leaving
                                // anyway.
                                try { if (Conversions.ToInteger(fileItem["_ModerationStatus"]) != intModerationStatus) { fileItem["_ModerationStatus"] = intModerationStatus.ToString(); fileItem.Update(); ctx.ExecuteQuery(); } } catch (Exception) { }
                                // This exit clears IsDocumentDirty, one of the two places in this
                                // class where the flag goes back to false.
                                IsDocumentDirty = false;
                                MMain.ClearThread(gActiveDocument, path);
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                else if (MMain.SPEnforceCheckIn)
                {
                    // Without check-out mode, SPEnforceCheckIn checks in any existing check-out
                    // with OverwriteCheckIn and processing continues with Checkout false; failures
                    // are ignored.
                    try
                    {
                        if (f.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                        {
                            // check in file - forced check-in
                            f.CheckIn("ReplaceMagic forced check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                            ctx.ExecuteQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (f.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                {
                    // Neither mode is on: a file checked out by anyone is reported and left
                    // unchanged, restoring the status switched above.
                    string msg = Conversions.ToString(Operators.AddObject(Operators.AddObject("Document checked-out by ",
                        Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)), " and cannot be changed!"));
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), msg, strOwner);
                    try { if (Conversions.ToInteger(fileItem["_ModerationStatus"]) != intModerationStatus) { fileItem["_ModerationStatus"] = intModerationStatus.ToString(); fileItem.Update(); ctx.ExecuteQuery(); } } catch (Exception) { }
                    IsDocumentDirty = false;
                    MMain.ClearThread(gActiveDocument, path);
                    return false;
                }


                // The passes run in this fixed order on the same in-memory Document, so later
                // passes see text already changed by earlier ones; for example, a hyperlink result
                // changed by updateFieldCodes is what updateHyperlinksNew and updateText then
                // search. The findWhat and replaceWith arguments are empty strings; the helpers
                // take their pairs from MMain.C.
                if (!DocProtected)
                {
                    a += 1;
                    MMain.WordCounter += 1;
                    MMain.WordSizeCounter += lngFileSize;
                    if (inBookmark)
                    {
                        updateBookmark(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inComment)
                    {
                        updateComment(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inDocumentProperties)
                    {
                        updateDocumentProperties(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inFieldCodes)
                    {
                        updateFieldCodes(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inFooter)
                    {
                        updateFooter(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inFootnote)
                    {
                        updateFootnote(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inHeader)
                    {
                        updateHeader(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (InHyperlinks)
                    {
                        updateHyperlinksNew(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (InLinkSources)
                    {
                        updateLinkSources(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (InOLEObjects)
                    {
                        updateOLELinks(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (InText)
                    {
                        updateText(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }

                    if (inDocumentTemplate)
                    {
                        updateDocumentTemplate(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
                    }
                }
                else
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner);
                }

                // Saves only for a real run with changes. The format follows the extension,
                // compared in lower case, and a non-empty usedPassOpen re-encrypts the output with
                // the password that opened it.
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    // DocSaveOptions serve the binary .doc and .dot formats, OoxmlSaveOptions the
                    // .docx, .docm, .dotx and .dotm formats.
                    DocSaveOptions saveOption = new DocSaveOptions();
                    OoxmlSaveOptions outSaveOption = new OoxmlSaveOptions();

                    string extensionSave = Path.GetExtension(path);

                    objMemoryStream = new MemoryStream();

                    switch (Strings.LCase(extensionSave))
                    {
                        case ".doc":
                            {
                                saveOption.SaveFormat = SaveFormat.Doc;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    saveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, saveOption);

                                break;
                            }
                        case ".docm":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Docm;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, outSaveOption);

                                break;
                            }
                        case ".docx":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Docx;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, outSaveOption);

                                break;
                            }
                        case ".dot":
                            {
                                saveOption.SaveFormat = SaveFormat.Dot;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    saveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, saveOption);

                                break;
                            }
                        case ".dotm":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Dotm;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, outSaveOption);

                                break;
                            }
                        case ".dotx":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Dotx;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                officeDocument.Save(objMemoryStream, outSaveOption);

                                break;
                            }
                    }
                    // The stream is rewound and uploaded over the file at FileRef through
                    // SaveBinaryDirect on the main context with overwrite set to true; LoopCounter
                    // counts saved documents.
                    objMemoryStream.Position = 0;
                    Microsoft.SharePoint.Client.File.SaveBinaryDirect(MMain.mainCtx, FileRef, objMemoryStream, true);
                    MMain.LoopCounter += 1;
                    objMemoryStream.Dispose();
                    objMemoryStream = null;
                    officeDocument = null;
                }

                // After a check-out by this run, the four blocks below cover disjoint library
                // settings: nothing enabled, versioning only, versioning with minor versions, and
                // content approval. At most one condition holds; it checks the file in when a
                // change was saved and undoes the check-out otherwise.
                if (Checkout)
                {
                    try
                    {
                        // In this block EnableVersioning is false, so the SPRequireVersioning
                        // switch is not taken and the check-in uses OverwriteCheckIn.
                        if (!EnableModeration & !EnableVersioning & !EnableMinorVersions)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & EnableVersioning)
                                {
                                    // SPVersioningType 0 gives a major check-in, 1 a minor one,
                                    // and 2 or any other value an overwrite check-in.
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2: // overwrite
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                }

                                // The list item is reloaded after the check-in so the metadata
                                // changes below are applied to its current state.
                                ctx.Load(fileItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    // Writes back the editor and modification time read at the
                                    // start, with a moderation comment recording that the
                                    // properties were kept.
                                    fileItem["Editor"] = fileEditor;
                                    fileItem["Modified"] = fileModified;
                                    fileItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                    fileItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                // Nothing was saved (preview or no change), so the check-out is
                                // undone and the file is left as it was.
                                f.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // If check-in or the metadata update fails, the check-out is undone and
                        // the error reported; an exception from the undo itself goes to the outer
                        // catch.
                        f.UndoCheckOut();
                        ctx.ExecuteQuery();
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                    }

                    try
                    {
                        // Versioning without minor versions or approval: same check-in and
                        // metadata restore as above.
                        if (EnableVersioning & !EnableMinorVersions & !EnableModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & EnableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2: // overwrite
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                }

                                ctx.Load(fileItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    fileItem["Editor"] = fileEditor;
                                    fileItem["Modified"] = fileModified;
                                    fileItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                f.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        f.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                    }

                    try
                    {
                        // Versioning with minor versions and no approval: check-in and metadata
                        // restore as above, and the item may be published again below.
                        if (EnableVersioning & EnableMinorVersions & !EnableModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & EnableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2: // overwrite
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                }

                                ctx.Load(fileItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    fileItem["Editor"] = fileEditor;
                                    fileItem["Modified"] = fileModified;
                                    fileItem.Update();
                                    ctx.ExecuteQuery();
                                }

                                // An item that was at status 0 before editing is published again
                                // when SPKeepPublishStatus is on, then the item is reloaded.
                                if ((intModerationStatus == 0) & MMain.SPKeepPublishStatus)
                                {
                                    f.Publish("ReplaceMagic published");
                                    ctx.Load(fileItem);
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                f.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        f.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                    }

                    try
                    {
                        // Content approval: after the check-in and metadata restore, the original
                        // status can be written back below.
                        if (EnableModeration)
                        {
                            if (!MMain.ReplacePreview & IsDocumentDirty)
                            {
                                if (MMain.SPRequireVersioning & EnableVersioning)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);
                                                break;
                                            }

                                        case 1:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);
                                                break;
                                            }

                                        case 2: // overwrite
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }

                                        default:
                                            {
                                                f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    f.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                }

                                ctx.Load(fileItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate)
                                {
                                    fileItem["Editor"] = fileEditor;
                                    fileItem["Modified"] = fileModified;
                                    fileItem.Update();
                                    ctx.ExecuteQuery();
                                }

                                // With SPKeepContentApproval, an original status other than 2 is
                                // written back with a comment, so the edit does not leave the item
                                // at the status set before editing.
                                if ((intModerationStatus != 2) & MMain.SPKeepContentApproval)
                                {
                                    fileItem["_ModerationStatus"] = intModerationStatus.ToString();
                                    fileItem["_ModerationComments"] = "ReplaceMagic replacement process - ContentApproval set";
                                    fileItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                f.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        f.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                    }
                }
                else
                {
                    // Without a check-out by this run, a saved change only gets its editor and
                    // modification time restored; a failure is reported with a hint about
                    // SharePoint roles.
                    try
                    {
                        if (!MMain.ReplacePreview & IsDocumentDirty)
                        {
                            ctx.Load(fileItem);
                            ctx.ExecuteQuery();
                            if (MMain.SPLastModifiedDate)
                            {
                                fileItem["Editor"] = fileEditor;
                                fileItem["Modified"] = fileModified;
                                fileItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                fileItem.Update();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Problem to change last modification date, check SharePoint roles!", strOwner);
                    }
                }

                // If the status was switched to 2 but nothing was saved, the original value is
                // written back. After a saved change it is restored only by the approval block
                // above.
                if (ModerationChanged & (MMain.ReplacePreview | !IsDocumentDirty))
                {
                    try
                    {
                        fileItem["_ModerationStatus"] = intModerationStatus;
                        fileItem.Update();
                        ctx.ExecuteQuery();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // The site context is disposed at the end of the normal path.
                ctx.Dispose();
                ctx = null;

                // The return value is the dirty flag, true when any pass changed the document; in
                // a preview run it can be true although nothing was uploaded.
                documentChanged = IsDocumentDirty;

                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex1)
            {
                // On failure the check-out is undone and the moderation status restored, each in
                // its own try so one failing step does not stop the other.
                MMain.ClearThread(gActiveDocument, path);
                string ex2 = ex1.Message;
                officeDocument = null;
                try
                {
                    if (Checkout)
                    {
                        f.UndoCheckOut();
                        ctx.ExecuteQuery();
                    }
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (ModerationChanged)
                    {
                        fileItem["_ModerationStatus"] = intModerationStatus;
                        fileItem.Update();
                        ctx.ExecuteQuery();
                    }
                }
                catch (Exception ex)
                {
                }
                // An HTTP 409 Conflict message is replaced by an explanation that the document is
                // checked out and was not processed.
                if (Operators.CompareString(ex2, "The remote server returned an error: (409) Conflict.", false) == 0)
                {
                    ex2 = "Document checked-out and cannot be processed. ReplaceMagic might report that changes are done but in AdditionalInfo tab you'll see that document was not processed!";
                }

                {
                    // Any message containing '500' anywhere in its text, such as an HTTP 500
                    // error, is replaced by advice about the library's check-out setting.
                    var withBlock = Strings.InStr(ex2, "500");
                    if (withBlock > 0)
                        ex2 = "Most likely Document Library requires check-out to allow editing of documents. Please check SharePoint settings and adjust ReplaceMagic configuration if needed (Should ReplaceMagic check-out/check-in documents?)!";
                }
                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex2, strOwner);
            }

            return documentChanged;
        }

        /// <summary>
        /// Local counterpart of the SharePoint replacement: loads the file with the same password
        /// retries, runs the selected passes, and writes the document back over the same path in
        /// the format matching its extension. Backups go through MMain.BackupDocument either before
        /// any work or, with BackupOnlyChangedDocs, just before a save. Nothing is returned; a save
        /// shows only in MMain.LoopCounter.
        /// </summary>
        public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool inDocumentTemplate, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
        {
            FileStream fs = null;
            Document officeDocument = null;
            // Backing up every file: this runs before loading, so it happens even for files that
            // later fail or contain no matches.
            if (CreateBackup & !BackupOnlyChangedDocs)
            {
                MMain.BackupDocument(BackupExtension, path);
            }

            // The read-only attribute is removed so the save can overwrite the file. It is set
            // again when work on the file ends.
            if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
            {
                fileChange.RemoteReadOnly(path);
            }
            int a = 0;
            // Tells the finally block that the success path has already restored the read-only
            // attribute, so it is not set twice.
            bool readOnlyRestored = false;
            ResultCollections.cResultCollections myResultsReplace = new ResultCollections.cResultCollections();

            try
            {
                // Registers the document as active; a failure to add it is ignored.
                gActiveDocument = new GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
            }

            // Resets the per-document counters; the broken-link total and the OLE and link-source
            // trial counters keep their values.
            NrHyperlinks = 0;

            NrOLE = 0;

            NrLinkSources = 0;

            locHyperlinksCounter = 0;

            try
            {
                try
                {
                    if (MMain.LongPathOpen)
                    {
                        // FileMode.Open without an access argument opens the stream for reading
                        // and writing, so the file has to be writable at this point.
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                        officeDocument = new Document(fs);
                        fs.Dispose();
                        fs = null;
                    }
                    else
                    {
                        officeDocument = new Document(path);
                    }
                }
                catch (IncorrectPasswordException ex)
                {
                    // A wrong or missing password marks the document protected and closes the
                    // stream of the failed attempt, so the retries start from a fresh one.
                    DocProtected = true;
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                }
                // Same retry rule as the scans: a single configured password or the password list.
                if (DocProtected & ((MMain.PasswordOpen.Length > 0) | MMain.MultiplePasswords))
                {
                    officeDocument = null;

                    try
                    {
                        if (MMain.LongPathOpen)
                        {
                            fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                        }
                        if (MMain.MultiplePasswords)
                        {
                            // Tries items 1, 3, 5 and so on of the password list; the first
                            // success clears DocProtected, keeps the password for the save and
                            // ends the loop.
                            int max = MMain.CPasswordsImportList.Count;
                            a = 1;
                            while (a <= max)
                            {
                                try
                                {
                                    LoadOptions loadOptions = new LoadOptions();
                                    loadOptions.Password = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                    try
                                    {
                                        if (MMain.LongPathOpen)
                                        {
                                            officeDocument = new Document(fs, loadOptions);
                                        }
                                        else
                                        {
                                            officeDocument = new Document(path, loadOptions);
                                        }
                                        DocProtected = false;
                                        usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[a]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed candidate leaves the document protected; with
                                        // LongPathOpen the consumed stream is replaced by a fresh
                                        // one for the next attempt.
                                        officeDocument = null;
                                        if (MMain.LongPathOpen)
                                        {
                                            fs.Dispose();
                                            fs = null;
                                            fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.Open);
                                        }
                                    }
                                }
                                catch (IncorrectPasswordException ex)
                                {
                                    DocProtected = true;
                                }
                                a += 2;
                            }
                        }
                        else
                        {
                            // Single-password attempt with MMain.PasswordOpen.
                            try
                            {
                                LoadOptions loadOptions = new LoadOptions();
                                loadOptions.Password = MMain.PasswordOpen;
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument = new Document(fs, loadOptions);
                                }
                                else
                                {
                                    officeDocument = new Document(path, loadOptions);
                                }
                                DocProtected = false;
                                usedPassOpen = MMain.PasswordOpen;
                            }
                            catch (IncorrectPasswordException ex)
                            {
                                DocProtected = true;
                            }
                        }
                        // The stream opened for the retries is closed once they finish.
                        if (MMain.LongPathOpen)
                        {
                            fs.Dispose();
                            fs = null;
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Unlike the scans, a failure during the retries ends the method: the
                        // stream is closed if open, the entry released and the file reported. The
                        // finally block still restores the read-only attribute.
                        fs?.Dispose();
                        fs = null;

                        MMain.ClearThread(gActiveDocument, path);
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex1.Message, strOwner);
                        return;
                    }
                }

                // The passes run in the same fixed order as on SharePoint, each on the same
                // in-memory Document and each setting IsDocumentDirty on a change; path is left at
                // its default, so rows carry 'n.a' as SharePoint URL.
                if (!DocProtected)
                {
                    a += 1;
                    MMain.WordCounter += 1;
                    MMain.WordSizeCounter += lngFileSize;
                    if (inBookmark)
                    {
                        updateBookmark(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inComment)
                    {
                        updateComment(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inDocumentProperties)
                    {
                        updateDocumentProperties(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inFieldCodes)
                    {
                        updateFieldCodes(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inFooter)
                    {
                        updateFooter(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inFootnote)
                    {
                        updateFootnote(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inHeader)
                    {
                        updateHeader(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (InHyperlinks)
                    {
                        updateHyperlinksNew(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (InLinkSources)
                    {
                        updateLinkSources(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (InOLEObjects)
                    {
                        updateOLELinks(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (InText)
                    {
                        updateText(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }

                    if (inDocumentTemplate)
                    {
                        updateDocumentTemplate(officeDocument, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
                    }
                }
                else
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner);
                }

                // Saving happens only for a real run with changes. With BackupOnlyChangedDocs the
                // backup is made now, before the file is overwritten.
                if (!MMain.ReplacePreview & IsDocumentDirty)
                {
                    if (CreateBackup & BackupOnlyChangedDocs)
                    {
                        MMain.BackupDocument(BackupExtension, path);
                    }
                    // For long paths the file is opened with OpenOrCreate and truncated to length
                    // 0, so the save writes the new document from the start with no bytes left
                    // over from a longer original.
                    if (MMain.LongPathOpen)
                    {
                        fs = Alphaleonis.Win32.Filesystem.File.Open(path, FileMode.OpenOrCreate);
                        fs.SetLength(0);
                    }

                    // DocSaveOptions serve the binary .doc and .dot formats, OoxmlSaveOptions the
                    // Open XML ones; usedPassOpen, when set, keeps the file encrypted with its
                    // opening password.
                    DocSaveOptions saveOption = new DocSaveOptions();
                    OoxmlSaveOptions outSaveOption = new OoxmlSaveOptions();

                    string extensionSave = Path.GetExtension(path);

                    // The extension is compared in lower case, so 'REPORT.DOCX' is saved as Docx.
                    switch (Strings.LCase(extensionSave))
                    {
                        case ".doc":
                            {
                                saveOption.SaveFormat = SaveFormat.Doc;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    saveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, saveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, saveOption);
                                }

                                break;
                            }
                        case ".docm":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Docm;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, outSaveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, outSaveOption);
                                }

                                break;
                            }
                        case ".docx":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Docx;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, outSaveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, outSaveOption);
                                }

                                break;
                            }
                        case ".dot":
                            {
                                saveOption.SaveFormat = SaveFormat.Dot;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    saveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, saveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, saveOption);
                                }

                                break;
                            }
                        case ".dotm":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Dotm;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, outSaveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, outSaveOption);
                                }

                                break;
                            }
                        case ".dotx":
                            {
                                outSaveOption.SaveFormat = SaveFormat.Dotx;
                                if (Operators.CompareString(usedPassOpen, "", false) != 0)
                                {
                                    outSaveOption.Password = usedPassOpen;
                                }
                                if (MMain.LongPathOpen)
                                {
                                    officeDocument.Save(fs, outSaveOption);
                                }
                                else
                                {
                                    officeDocument.Save(path, outSaveOption);
                                }

                                break;
                            }
                    }
                    // The attribute is set back right after the save, and readOnlyRestored tells
                    // the finally block it is done.
                    if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly)
                    {
                        fileChange.SetReadOnly(path);
                        readOnlyRestored = true;
                    }
                    // Set to null after its last use in this call.
                    fileChange = null;
                    MMain.LoopCounter += 1;
                    officeDocument = null;

                    // The long-path stream is closed after the save so the written file is
                    // released.
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                }

                // The entry is released whether or not a save took place.
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex1)
            {
                // Released before reporting, so a failure in the reporting cannot leave the
                // document registered.
                MMain.ClearThread(gActiveDocument, path);

                try
                {
                    // DetectFileFormat reads the file to name its format; that name goes into the
                    // message only when the load failed with the library's unsupported-format
                    // text.
                    FileFormatInfo info = FileFormatUtil.DetectFileFormat(path);
                    if (Operators.CompareString(ex1.Message, "This file's format is not supported or you didn't specify a correct format.", false) == 0)
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "ReplaceMagic does not support format:" + info.LoadFormat.ToString(), strOwner);
                    }
                    else
                    {
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex1.Message, strOwner);
                    }
                }
                catch (Exception ex)
                {
                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner);
                }
                try
                {
                    // Cleanup after a failure: the document is dropped and, for long paths, the
                    // stream closed; errors here are ignored.
                    officeDocument = null;
                    if (MMain.LongPathOpen)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            finally
            {
                // Runs when the success path did not restore the attribute, for example after a
                // failure or when no save was needed; an error while setting it is ignored.
                if (MMain.ChangeReadOnlyDocuments & bolIsReadOnly & !readOnlyRestored)
                {
                    try
                    {
                        fileChange.SetReadOnly(path);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs the replacement pairs over the built-in properties selected by the MMain.in*
        /// switches (author, comments, category, company, keywords, last saved by, manager,
        /// subject, title) and over every string-typed custom property. Each change is written to
        /// the document at once, queued as its own row with the intermediate old and new values,
        /// and counted in MMain.WordOtherChanges.
        /// </summary>
        public void updateDocumentProperties(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {
            string wordWhat = "";
            string wordHas = "";
            string wordWith = "";
            // for word

            if (MMain.inAuthor)
            {
                // Example with pairs ('Alpha','Beta') and ('Beta','Gamma') on author 'Alpha': the
                // first pair writes 'Beta' and queues Alpha to Beta, wordHas becomes 'Beta', and
                // the second writes 'Gamma' and queues Beta to Gamma, two rows in all. With
                // ContinueReplacements off the loop stops after the first row.
                wordHas = officeDocument.BuiltInDocumentProperties.Author;
                {
                    // max = Count - 1 keeps a + 1 at most Count. With 4 items the loop reads pairs
                    // (1,2) and (3,4); with 5 items the fifth has no partner and is skipped; with
                    // 0 items max is -1 and nothing runs. checked makes an overflow throw, which
                    // cannot happen for a non-negative Count.
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        // A pair counts as a match only when ReplaceString returns a different
                        // string. The comparison is binary (the false argument), so a change of
                        // letter case alone also counts.
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    // The property is written before the row is queued, so a
                                    // failed write skips the row, the dirty flag and the count.
                                    officeDocument.BuiltInDocumentProperties.Author = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Author";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    // When TryCatchInfo is off, the failure is appended as a
                                    // numbered line to MMain.SearchReplaceProblem with spaces in
                                    // the path made non-breaking; either way the loop goes on with
                                    // the next pair.
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            // With ContinueReplacements off, the first pair that changes the value
                            // ends the loop, so later pairs never see it.
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            // Chaining: the next pair searches the value just produced.
                            wordHas = wordWith;
                        }
                        // Moves to the next find/replace pair; items are read two at a time.
                        a += 2;
                    }
                }

            }

            if (MMain.inComments)
            {
                // Same chained loop for the Comments property; rows are typed 'Document Comment'.
                wordHas = officeDocument.BuiltInDocumentProperties.Comments;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Comments = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Comment";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inCategory)
            {
                // Same chained loop for the Category property; rows are typed 'Document Category'.
                wordHas = officeDocument.BuiltInDocumentProperties.Category;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Category = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Category";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inCompany)
            {
                // Same chained loop for the Company property; rows are typed 'Document Company'.
                wordHas = officeDocument.BuiltInDocumentProperties.Company;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Company = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Company";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inKeywords)
            {
                // Same chained loop for the Keywords property, which is handled as one string;
                // rows are typed 'Document Keywords'.
                wordHas = officeDocument.BuiltInDocumentProperties.Keywords;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Keywords = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Keywords";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inLastSavedBy)
            {
                // Same chained loop for LastSavedBy; rows are typed 'Document LastSavedBy'.
                wordHas = officeDocument.BuiltInDocumentProperties.LastSavedBy;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.LastSavedBy = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document LastSavedBy";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inManager)
            {
                // Same chained loop for the Manager property; rows are typed 'Document Manager'.
                wordHas = officeDocument.BuiltInDocumentProperties.Manager;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Manager = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Manager";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inSubject)
            {
                // Same chained loop for the Subject property; rows are typed 'Document Subject'.
                wordHas = officeDocument.BuiltInDocumentProperties.Subject;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Subject = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Subject";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inTitle)
            {
                // Same chained loop for the Title property; rows are typed 'Document Title'.
                wordHas = officeDocument.BuiltInDocumentProperties.Title;
                {
                    int max = checked(MMain.C.Count - 1);
                    int a = 1;
                    while (a <= max)
                    {
                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                        {
                            {

                                try
                                {
                                    officeDocument.BuiltInDocumentProperties.Title = wordWith;

                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                    gArraySearchReplace.OldValue = wordHas;
                                    gArraySearchReplace.NewValue = wordWith;
                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "Document Title";
                                    gArraySearchReplace.SharePointURL = path;
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    gArraySearchReplace = null;
                                    MMain.WordOtherChanges += 1;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter += 1;
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                    }
                                }
                            }
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            wordHas = wordWith;
                        }
                        a += 2;
                    }
                }

            }

            if (MMain.inCustomDocumentProperties)
            {
                {
                    // Custom properties are enumerated from the document's collection; only
                    // String-typed ones are processed, so numbers, dates and yes/no values are
                    // left alone.
                    var withBlock = officeDocument.CustomDocumentProperties;
                    foreach (DocumentProperty customProperty in withBlock)
                    {
                        if (customProperty.Type == PropertyType.String)
                        {
                            {
                                wordWhat = customProperty.Name;
                                // The property name goes into the row type, e.g. 'CustomProperty:
                                // Project', and the value's text is what the pairs search.
                                wordHas = customProperty.Value.ToString();

                                {
                                    int max = checked(MMain.C.Count - 1);
                                    int x = 1;
                                    while (x <= max)
                                    {
                                        // Uses x as the pair index, stepping by two as in the
                                        // built-in property loops.
                                        wordWith = dh.ReplaceString(wordHas, Conversions.ToString(MMain.C[x]), Conversions.ToString(MMain.C[x + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                                        if (Operators.CompareString(wordHas, wordWith, false) != 0)
                                        {
                                            {
                                                try
                                                {
                                                    // Assigning the new string replaces the property's
                                                    // value and keeps its name.
                                                    customProperty.Value = wordWith;

                                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                    gArraySearchReplace.OldValue = wordHas;
                                                    gArraySearchReplace.NewValue = wordWith;
                                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                    gArraySearchReplace.Type = "CustomProperty: " + wordWhat;
                                                    gArraySearchReplace.SharePointURL = path;
                                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                    IsDocumentDirty = true;

                                                    gArraySearchReplace = null;
                                                    MMain.WordOtherChanges += 1;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (!MMain.TryCatchInfo)
                                                    {
                                                        MMain.SearchReplaceProblemCounter += 1;
                                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateCustomProperty):" + ex.Message + "\r\n";
                                                    }
                                                }
                                            }
                                            if (!MMain.ContinueReplacements)
                                            {
                                                break;
                                            }
                                            // Chaining: the next pair works on the replaced value
                                            // of the same custom property.
                                            wordHas = wordWith;
                                        }

                                        x += 2;
                                    }
                                }
                            }
                        }
                    }
                    // foreach end
                }
            }
        }

        /// <summary>
        /// Collects every LINK field in the document's Range.Fields: its displayed result as Name
        /// and its SourceFullName as the linked file. Each becomes one row in
        /// MMain.myTSCLinkSources, counted in NrLinkSources and MMain.WordLinkSourcesCounter. The
        /// whole walk sits in one try, so an exception on one field silently stops the remaining
        /// fields.
        /// </summary>
        public void getLinkSources(Document officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            try
            {
                var withBlock = officeDocument.Range.Fields;
                string link = "n.a";
                string linkName = "n.a";
                foreach (Field sLFields in withBlock)
                {
                    if (sLFields.Type == FieldType.FieldLink)
                    {
                        {
                            // The cast to FieldLink gives access to SourceFullName; the generic
                            // Field only exposes the displayed result.
                            var withBlock1 = (FieldLink)sLFields;
                            linkName = sLFields.Result;
                            link = withBlock1.SourceFullName;

                            gLinkSources = new GridArrays.ArrayLinkSources();

                            gLinkSources.SourceFile = link;
                            gLinkSources.Name = linkName;
                            // LINK fields have no command or connection string, so those columns
                            // are 'n.a'.
                            gLinkSources.Command = "n.a";
                            gLinkSources.ConnectionInfo = "n.a";

                            // With a trial status only the first 10 link sources are checked;
                            // locLinkSourceCounter is not reset per document, so the limit spans
                            // all files this instance scans, and later ones get the trial-limit
                            // text. Any result beginning 'Broken link' adds to
                            // NrBrokenLinksCounter.
                            if (MMain.CheckBrokenLinks)
                            {
                                if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                                {
                                    if (locLinkSourceCounter < 10)
                                    {
                                        gLinkSources.LinkExists = MMain.CheckLinks(link, strDirectoryName, slash);
                                        try
                                        {
                                            // A null result would throw on StartsWith; the catch
                                            // ignores it and nothing is counted.
                                            if (Conversions.ToBoolean(gLinkSources.LinkExists.StartsWith("Broken link")))
                                            {
                                                NrBrokenLinksCounter += 1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        locLinkSourceCounter += 1;
                                    }
                                    else
                                    {
                                        gLinkSources.LinkExists = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    gLinkSources.LinkExists = MMain.CheckLinks(link, strDirectoryName, slash);
                                    try
                                    {
                                        if (Conversions.ToBoolean(gLinkSources.LinkExists.StartsWith("Broken link")))
                                        {
                                            NrBrokenLinksCounter += 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                // With checks off every row is marked 'No check' and nothing is
                                // added to the broken-link count.
                                gLinkSources.LinkExists = "No check";
                            }

                            gLinkSources.Filename = strFileName;
                            gLinkSources.Folder = strDirectoryName;
                            gLinkSources.Extension = strExtension;
                            gLinkSources.LastModificationDate = strLastModificationDate;
                            gLinkSources.LastAccessDate = strLastAccessedDate;
                            gLinkSources.Owner = strOwner;
                            gLinkSources.SharePointURL = path;

                            try
                            {
                                MMain.myTSCLinkSources.Enqueue(gLinkSources);
                            }
                            catch (Exception ex)
                            {
                            }

                            // For migration the link is stored under the 'LNK' kind, keyed by the
                            // text of MMain.sha_1 applied to folder + slash + file name; insert
                            // errors are ignored.
                            if (MMain.PrepareForMigration)
                            {
                                try
                                {
                                    DBWork.InsertLink("LNK", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), link, true);
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            NrLinkSources += 1;
                            MMain.WordLinkSourcesCounter += 1;
                            gLinkSources = null;
                        }
                    }
                };
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For each LINK field, runs the pairs first over its displayed result and then over its
        /// SourceFullName, each chained as in the property passes. Only a changed SourceFullName
        /// adds to NrLinkSources and WordLinkSourcesCounter; a changed result just queues a
        /// 'LinkSource Result' row.
        /// </summary>
        public void updateLinkSources(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string resultHas = "";
            string resultWith = "";

            string hasValue = "";
            string withValue = "";

            {
                var withBlock = officeDocument.Range.Fields;
                foreach (Field sLFields in withBlock)
                {
                    if (sLFields.Type == FieldType.FieldLink)
                    {
                        {
                            var withBlock1 = (FieldLink)sLFields;

                            // The displayed result is searched first; its changes do not affect
                            // the source path handled below.
                            resultHas = sLFields.Result;
                            {
                                int max = checked(MMain.C.Count - 1);
                                int a = 1;
                                while (a <= max)
                                {
                                    resultWith = dh.ReplaceString(resultHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                    if (Operators.CompareString(resultHas, resultWith, false) != 0)
                                    {
                                        {
                                            try
                                            {
                                                // Setting Result replaces the text shown for the
                                                // field; the link target is handled separately
                                                // below.
                                                sLFields.Result = resultWith;

                                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                gArraySearchReplace.OldValue = resultHas;
                                                gArraySearchReplace.NewValue = resultWith;
                                                gArraySearchReplace.AdditionalInfo = "n.a";
                                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                gArraySearchReplace.Type = "LinkSource Result";
                                                gArraySearchReplace.SharePointURL = path;
                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                IsDocumentDirty = true;

                                                gArraySearchReplace = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (!MMain.TryCatchInfo)
                                                {
                                                    MMain.SearchReplaceProblemCounter += 1;
                                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateLinkSource.Result):" + ex.Message + "\r\n";
                                                }
                                            }
                                        }
                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }
                                        // Chaining on the displayed result: the next pair sees
                                        // this field's replaced text.
                                        resultHas = resultWith;
                                    }
                                    a += 2;
                                }
                            }

                            // The source path is searched separately with its own chained pass
                            // starting from the current SourceFullName.
                            hasValue = withBlock1.SourceFullName;
                            {
                                int max = checked(MMain.C.Count - 1);
                                int a = 1;
                                while (a <= max)
                                {
                                    withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                    if (Operators.CompareString(hasValue, withValue, false) != 0)
                                    {
                                        {

                                            try
                                            {
                                                // Writing SourceFullName changes the file the LINK
                                                // field points to. Each matching pair writes once,
                                                // so two chained matches on one field write twice
                                                // and add 2 to the counts.
                                                withBlock1.SourceFullName = withValue;

                                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                gArraySearchReplace.OldValue = hasValue;
                                                gArraySearchReplace.NewValue = withValue;
                                                gArraySearchReplace.AdditionalInfo = "n.a";
                                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                gArraySearchReplace.Type = "LinkSource SourceFullName";
                                                gArraySearchReplace.SharePointURL = path;
                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                IsDocumentDirty = true;

                                                NrLinkSources += 1;
                                                MMain.WordLinkSourcesCounter += 1;
                                                gArraySearchReplace = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (!MMain.TryCatchInfo)
                                                {
                                                    MMain.SearchReplaceProblemCounter += 1;
                                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateLinkSource.SourceFullName):" + ex.Message + "\r\n";
                                                }
                                            }
                                        }
                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }
                                        // Chaining on the source path.
                                        hasValue = withValue;
                                    }
                                    a += 2;
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over every text run in each section's header stories (IsHeader true) and
        /// writes changed run text back, one 'Header' row per change. Each run is processed on its
        /// own, so a search term split across two runs with different formatting is not matched.
        /// </summary>
        public void updateHeader(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            {
                var withBlock = officeDocument.Sections;
                foreach (Section iSection in withBlock)
                {
                    {
                        var withBlock1 = iSection;
                        {
                            var withBlock2 = withBlock1.HeadersFooters;
                            foreach (HeaderFooter iHeaderFooter in withBlock2)
                            {
                                if (iHeaderFooter.IsHeader)
                                {
                                    {
                                        var withBlock3 = iHeaderFooter;
                                        {
                                            // GetChildNodes(NodeType.Run, true) returns runs at
                                            // any depth, including those inside tables and fields
                                            // in the header.
                                            var withBlock4 = withBlock3.GetChildNodes(NodeType.Run, true);
                                            foreach (Run pararun in withBlock4)
                                            {
                                                string hasValue = pararun.Text;
                                                string withValue;
                                                // for hyperlinks in header/footer
                                                if (hasValue.StartsWith(" HYPERLINK") | hasValue.Contains("HYPERLINK"))
                                                {
                                                    // A run whose text contains 'HYPERLINK' (the
                                                    // StartsWith test is covered by Contains) is copied
                                                    // unchanged, so the comparison that follows is equal
                                                    // and the run is left as it is.
                                                    withValue = hasValue;
                                                    if (Operators.CompareString(hasValue, withValue, false) != 0)
                                                    {

                                                        try
                                                        {
                                                            pararun.Text = withValue;

                                                            gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                            gArraySearchReplace.OldValue = hasValue;
                                                            gArraySearchReplace.NewValue = withValue;
                                                            gArraySearchReplace.AdditionalInfo = "n.a";
                                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                            gArraySearchReplace.Type = "Header";
                                                            gArraySearchReplace.SharePointURL = path;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                            IsDocumentDirty = true;

                                                            gArraySearchReplace = null;
                                                            MMain.WordOtherChanges += 1;
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            if (!MMain.TryCatchInfo)
                                                            {
                                                                MMain.SearchReplaceProblemCounter += 1;
                                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHeader):" + ex.Message + "\r\n";
                                                            }
                                                        }
                                                    }
                                                }
                                                // for all normal text
                                                else
                                                {
                                                    {
                                                        // Ordinary runs go through the chained pairs; each
                                                        // change rewrites the run's text, keeping its
                                                        // formatting.
                                                        int max = checked(MMain.C.Count - 1);
                                                        int a = 1;
                                                        while (a <= max)
                                                        {
                                                            withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                                            if (Operators.CompareString(hasValue, withValue, false) != 0)
                                                            {
                                                                {
                                                                    try
                                                                    {
                                                                        pararun.Text = withValue;

                                                                        gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                                        gArraySearchReplace.OldValue = hasValue;
                                                                        gArraySearchReplace.NewValue = withValue;
                                                                        gArraySearchReplace.AdditionalInfo = "n.a";
                                                                        gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                                        gArraySearchReplace.Type = "Header";
                                                                        gArraySearchReplace.SharePointURL = path;
                                                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                        IsDocumentDirty = true;

                                                                        gArraySearchReplace = null;
                                                                        MMain.WordOtherChanges += 1;
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        if (!MMain.TryCatchInfo)
                                                                        {
                                                                            MMain.SearchReplaceProblemCounter += 1;
                                                                            MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHeader):" + ex.Message + "\r\n";
                                                                        }
                                                                    }
                                                                }
                                                                // With ContinueReplacements off, only the first
                                                                // matching pair is applied to this run; the next run
                                                                // starts again from the first pair.
                                                                if (!MMain.ContinueReplacements)
                                                                {
                                                                    break;
                                                                }
                                                                hasValue = withValue;
                                                            }

                                                            a += 2;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }
        // headers 

        public void updateFooter(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            {
                // Same walk as updateHeader for footer stories (IsHeader false): runs containing
                // 'HYPERLINK' are left unchanged, other runs go through the chained pairs, and
                // each change is queued as a 'Footer' row.
                var withBlock = officeDocument.Sections;
                foreach (Section iSection in withBlock)
                {
                    {
                        var withBlock1 = iSection;
                        {
                            var withBlock2 = withBlock1.HeadersFooters;
                            foreach (HeaderFooter iHeaderFooter in withBlock2)
                            {
                                if (!iHeaderFooter.IsHeader)
                                {
                                    {
                                        var withBlock3 = iHeaderFooter;
                                        {
                                            var withBlock4 = withBlock3.GetChildNodes(NodeType.Run, true);
                                            foreach (Run pararun in withBlock4)
                                            {
                                                string hasValue = pararun.Text;
                                                string withValue;
                                                // for hyperlinks in header/footer
                                                if (hasValue.StartsWith(" HYPERLINK") | hasValue.Contains("HYPERLINK"))
                                                {
                                                    withValue = hasValue;
                                                    if (Operators.CompareString(hasValue, withValue, false) != 0)
                                                    {

                                                        try
                                                        {
                                                            pararun.Text = withValue;

                                                            gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                            gArraySearchReplace.OldValue = hasValue;
                                                            gArraySearchReplace.NewValue = withValue;
                                                            gArraySearchReplace.AdditionalInfo = "n.a";
                                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                            gArraySearchReplace.Type = "Footer";
                                                            gArraySearchReplace.SharePointURL = path;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                            IsDocumentDirty = true;

                                                            gArraySearchReplace = null;
                                                            MMain.WordOtherChanges += 1;
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            if (!MMain.TryCatchInfo)
                                                            {
                                                                MMain.SearchReplaceProblemCounter += 1;
                                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateFooter):" + ex.Message + "\r\n";
                                                            }
                                                        }
                                                    }
                                                }
                                                // for all normal text
                                                else
                                                {
                                                    {
                                                        // Chained pairs over the footer run's text, as in
                                                        // the header pass.
                                                        int max = checked(MMain.C.Count - 1);
                                                        int a = 1;
                                                        while (a <= max)
                                                        {
                                                            withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                                            if (Operators.CompareString(hasValue, withValue, false) != 0)
                                                            {
                                                                {

                                                                    try
                                                                    {
                                                                        pararun.Text = withValue;

                                                                        gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                                        gArraySearchReplace.OldValue = hasValue;
                                                                        gArraySearchReplace.NewValue = withValue;
                                                                        gArraySearchReplace.AdditionalInfo = "n.a";
                                                                        gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                                        gArraySearchReplace.Type = "Footer";
                                                                        gArraySearchReplace.SharePointURL = path;
                                                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                        IsDocumentDirty = true;

                                                                        gArraySearchReplace = null;
                                                                        MMain.WordOtherChanges += 1;
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        if (!MMain.TryCatchInfo)
                                                                        {
                                                                            MMain.SearchReplaceProblemCounter += 1;
                                                                            MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateFooter):" + ex.Message + "\r\n";
                                                                        }
                                                                    }
                                                                }
                                                                if (!MMain.ContinueReplacements)
                                                                {
                                                                    break;
                                                                }
                                                                hasValue = withValue;
                                                            }

                                                            a += 2;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over the displayed result of every field except LINK fields, which
        /// updateLinkSources handles. Hyperlink fields are included, so with both this pass and the
        /// hyperlink pass on, a hyperlink's display text can be changed here first. The field code
        /// itself is not edited, only Result.
        /// </summary>
        public void updateFieldCodes(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string resultHas = "";
            string resultWith = "";

            {
                var withBlock = officeDocument.Range.Fields;
                foreach (Field sLFields in withBlock)
                {
                    if (sLFields.Type != FieldType.FieldLink)
                    {
                        // this is where all fields hide, even those from headers
                        resultHas = sLFields.Result;
                        {
                            int max = checked(MMain.C.Count - 1);
                            int a = 1;
                            while (a <= max)
                            {
                                resultWith = dh.ReplaceString(resultHas, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                if (Operators.CompareString(resultHas, resultWith, false) != 0)
                                {
                                    {

                                        try
                                        {
                                            // Setting Result replaces the field's current
                                            // displayed text; the row type names the field type,
                                            // e.g. 'FieldCode (FieldDate) Value'.
                                            sLFields.Result = resultWith;

                                            gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                            gArraySearchReplace.OldValue = resultHas;
                                            gArraySearchReplace.NewValue = resultWith;
                                            gArraySearchReplace.AdditionalInfo = "n.a";
                                            gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                            gArraySearchReplace.Type = "FieldCode (" + sLFields.Type.ToString() + ") Value";
                                            gArraySearchReplace.SharePointURL = path;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                            IsDocumentDirty = true;

                                            gArraySearchReplace = null;
                                            MMain.WordOtherChanges += 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            if (!MMain.TryCatchInfo)
                                            {
                                                MMain.SearchReplaceProblemCounter += 1;
                                                MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateFieldCode):" + ex.Message + "\r\n";
                                            }
                                        }
                                    }
                                    if (!MMain.ContinueReplacements)
                                    {
                                        break;
                                    }
                                    // Chaining: the next pair searches this field's replaced
                                    // result.
                                    resultHas = resultWith;
                                }

                                a += 2;
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over every run inside every Footnote node in the document and writes
        /// changed text back as 'Footnote' rows; as in the header pass, each run is searched on its
        /// own.
        /// </summary>
        public void updateFootnote(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            {
                var withBlock = officeDocument.GetChildNodes(NodeType.Footnote, true);
                foreach (Footnote footnote in withBlock)
                {
                    {
                        var withBlock1 = footnote;
                        {
                            // Runs are collected at any depth inside the note, so text in tables
                            // within a note is included.
                            var withBlock2 = withBlock1.GetChildNodes(NodeType.Run, true);
                            foreach (Run pararun in withBlock2)
                            {
                                string hasValue = pararun.Text;
                                {
                                    int max = checked(MMain.C.Count - 1);
                                    int a = 1;
                                    while (a <= max)
                                    {
                                        string withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                        if (Operators.CompareString(hasValue, withValue, false) != 0)
                                        {
                                            {

                                                try
                                                {
                                                    pararun.Text = withValue;

                                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                    gArraySearchReplace.OldValue = hasValue;
                                                    gArraySearchReplace.NewValue = withValue;
                                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                    gArraySearchReplace.Type = "Footnote";
                                                    gArraySearchReplace.SharePointURL = path;
                                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                    IsDocumentDirty = true;

                                                    gArraySearchReplace = null;
                                                    MMain.WordOtherChanges += 1;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (!MMain.TryCatchInfo)
                                                    {
                                                        MMain.SearchReplaceProblemCounter += 1;
                                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateFootnote):" + ex.Message + "\r\n";
                                                    }
                                                }
                                            }
                                            if (!MMain.ContinueReplacements)
                                            {
                                                break;
                                            }
                                            // Chaining within the same run.
                                            hasValue = withValue;
                                        }

                                        a += 2;
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over every run inside every Comment node and writes changed text back as
        /// 'Comment' rows; the comment's author and date are not touched, and each run is searched
        /// on its own.
        /// </summary>
        public void updateComment(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            NodeCollection comments = officeDocument.GetChildNodes(NodeType.Comment, true);
            {
                var withBlock = comments;
                foreach (Comment comment in withBlock)
                {
                    {
                        var withBlock1 = comment;
                        {
                            var withBlock2 = withBlock1.GetChildNodes(NodeType.Run, true);
                            foreach (Run pararun in withBlock2)
                            {
                                string hasValue = pararun.Text;
                                {
                                    int max = checked(MMain.C.Count - 1);
                                    int a = 1;
                                    while (a <= max)
                                    {
                                        string withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                        if (Operators.CompareString(hasValue, withValue, false) != 0)
                                        {
                                            {

                                                try
                                                {
                                                    pararun.Text = withValue;

                                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                    gArraySearchReplace.OldValue = hasValue;
                                                    gArraySearchReplace.NewValue = withValue;
                                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                    gArraySearchReplace.Type = "Comment";
                                                    gArraySearchReplace.SharePointURL = path;
                                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                    IsDocumentDirty = true;

                                                    gArraySearchReplace = null;
                                                    MMain.WordOtherChanges += 1;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (!MMain.TryCatchInfo)
                                                    {
                                                        MMain.SearchReplaceProblemCounter += 1;
                                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateComment):" + ex.Message + "\r\n";
                                                    }
                                                }
                                            }
                                            if (!MMain.ContinueReplacements)
                                            {
                                                break;
                                            }
                                            // Chaining within the same comment run.
                                            hasValue = withValue;
                                        }

                                        a += 2;
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Renames bookmarks: the pairs are applied to each bookmark's Name, not to the text it
        /// marks. Fields that refer to a bookmark by name are not changed by this method.
        /// </summary>
        public void updateBookmark(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            {
                var withBlock = officeDocument.Range.Bookmarks;
                foreach (Bookmark mBookmark in withBlock)
                {
                    string hasValue = mBookmark.Name;
                    {
                        int max = checked(MMain.C.Count - 1);
                        int a = 1;
                        while (a <= max)
                        {
                            string withValue = dh.ReplaceString(hasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                            if (Operators.CompareString(hasValue, withValue, false) != 0)
                            {
                                {
                                    try
                                    {
                                        // Any exception from the rename is recorded in
                                        // SearchReplaceProblem when TryCatchInfo is off, and the
                                        // next pair is tried.
                                        mBookmark.Name = withValue;

                                        gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                        gArraySearchReplace.OldValue = hasValue;
                                        gArraySearchReplace.NewValue = withValue;
                                        gArraySearchReplace.AdditionalInfo = "n.a";
                                        gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                        gArraySearchReplace.Type = "Bookmark";
                                        gArraySearchReplace.SharePointURL = path;
                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                        IsDocumentDirty = true;

                                        gArraySearchReplace = null;
                                        MMain.WordOtherChanges += 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        if (!MMain.TryCatchInfo)
                                        {
                                            MMain.SearchReplaceProblemCounter += 1;
                                            MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateBookmark):" + ex.Message + "\r\n";
                                        }
                                    }
                                }
                                if (!MMain.ContinueReplacements)
                                {
                                    break;
                                }
                                // Chaining: later pairs see the new bookmark name.
                                hasValue = withValue;
                            }

                            a += 2;
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over the attached template path. A document still on the default
        /// template, with Template 'Normal' and no AttachedTemplate, first gets a path in the
        /// current user's roaming Templates folder, so the pairs can match that folder path.
        /// </summary>
        public void updateDocumentTemplate(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string hasValue = officeDocument.BuiltInDocumentProperties.Template;
            string attachedTemplate = officeDocument.AttachedTemplate;
            string templatePath = "";
            int isDOTM = 0;
            // setting for normal template
            if (Operators.CompareString(hasValue, "Normal", false) == 0 & Operators.CompareString(attachedTemplate, "", false) == 0)
            {
                templatePath = @"C:\Users\" + Environment.UserName + @"\AppData\Roaming\Microsoft\Templates\";
                // The template file name comes from the length of the file's extension including
                // its dot: 'memo.doc' gives '.doc', length 4, so 'normal.dot'; 'memo.docx' gives 5
                // and 'normal.dotm'; any other length keeps 'Normal'. A file name without a dot
                // makes Substring(-1) throw, which this method does not catch, so the caller's
                // catch reports the file.
                isDOTM = strFileName.Substring(strFileName.LastIndexOf(".")).Length; // determine whether end template is DOTM or DOT
                switch (isDOTM)
                {
                    case 4:
                        {
                            hasValue = "normal.dot";
                            break;
                        }
                    case 5:
                        {
                            hasValue = "normal.dotm";
                            break;
                        }
                }

                // The built path becomes the value the pairs search; it reaches the document only
                // if a pair matches.
                templatePath = templatePath + hasValue;
                attachedTemplate = templatePath;
            }
            // setting for normal template
            {
                int max = checked(MMain.C.Count - 1);
                int a = 1;
                while (a <= max)
                {
                    // Each pair searches the current attached-template path; a match is written to
                    // the document straight away.
                    string withValue = dh.ReplaceString(attachedTemplate, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                    if (Operators.CompareString(attachedTemplate, withValue, false) != 0)
                    {
                        {

                            try
                            {
                                // Writing AttachedTemplate changes the template path the document
                                // points to; nothing is loaded from that template.
                                officeDocument.AttachedTemplate = withValue;

                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                gArraySearchReplace.OldValue = attachedTemplate;
                                gArraySearchReplace.NewValue = withValue;
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type = "Document Template";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                IsDocumentDirty = true;

                                gArraySearchReplace = null;
                                MMain.WordOtherChanges += 1;
                            }
                            catch (Exception ex)
                            {
                                if (!MMain.TryCatchInfo)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author):" + ex.Message + "\r\n";
                                }
                            }
                        }
                        if (!MMain.ContinueReplacements)
                        {
                            break;
                        }
                        // Chaining: the next pair searches the new template path.
                        attachedTemplate = withValue;
                    }

                    a += 2;
                }
            }
        }

        /// <summary>
        /// Replaces body text through Range.Replace over the whole document, one call per pair.
        /// There is no chaining variable and ContinueReplacements is not consulted: every pair
        /// runs, each on the text left by the pairs before it.
        /// </summary>
        public void updateText(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            {
                int max = checked(MMain.C.Count - 1);
                int a = 1;
                while (a <= max)
                {

                    // result - number of replacements
                    int result;
                    if (UseRegex)
                    {
                        // With UseRegex the find item itself is compiled as the pattern with
                        // default options, and the replace item is the replacement text.
                        result = officeDocument.Range.Replace(new Regex(Conversions.ToString(MMain.C[a])), Conversions.ToString(MMain.C[a + 1]));
                    }
                    else
                    {
                        // The plain call passes match case and whole word; the return value is the
                        // number of occurrences replaced.
                        result = officeDocument.Range.Replace(Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), matchCase, wholeWordOnly);
                    }

                    // One row per pair, not per occurrence: OldValue and NewValue are the pair
                    // items and AdditionalInfo carries the count, e.g. 'Number of changes: 3' when
                    // three occurrences were replaced. WordOtherChanges also grows by one per
                    // pair.
                    if (result > 0)
                    {
                        {

                            try
                            {
                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                gArraySearchReplace.OldValue = Conversions.ToString(MMain.C[a]);
                                gArraySearchReplace.NewValue = Conversions.ToString(MMain.C[a + 1]);
                                gArraySearchReplace.AdditionalInfo = "Number of changes: " + Conversions.ToString(result);
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type = "Text";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                IsDocumentDirty = true;

                                gArraySearchReplace = null;
                                MMain.WordOtherChanges += 1;
                            }
                            catch (Exception ex)
                            {
                                if (!MMain.TryCatchInfo)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateText):" + ex.Message + "\r\n";
                                }
                            }
                        }
                    }

                    a += 2;
                }
            }
        }

        public void getHyperlinks(Document officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            string Value = "";
            // named value so that it doesn't conflict with MetaDataValue/HasValue
            string LinkTitle = "n.a................";
            string LinkPosition = "";

            try
            {
                var withBlock = officeDocument.Range.Fields;
                foreach (Field sLfields in withBlock)
                {
                    var withBlock1 = sLfields.Type;
                    if (withBlock1.Equals(FieldType.FieldHyperlink))
                    {
                        {
                            var withBlock2 = (FieldHyperlink)sLfields;

                            gHyperlink = new GridArrays.ArrayHyperlinks();

                            // A null Address becomes 'n.a' and is then treated like any other
                            // address.
                            LinkTitle = withBlock2.Address;
                            if (LinkTitle == null)
                            {
                                LinkTitle = "n.a";
                            }
                            try
                            {
                                // Operators.CompareString treats null as an empty string, so this
                                // separates non-empty addresses from an empty one; an empty
                                // address goes to the else branch and ends up as ''.
                                if (Operators.CompareString(LinkTitle, null, false) != 0)
                                {
                                    if (Operators.CompareString(Conversions.ToString(LinkTitle.Substring(0, Math.Min(7, LinkTitle.Length)).Last<char>()), @"\", false) != 0)
                                    {
                                        if (LinkTitle.ToLower().StartsWith("file://"))
                                        {
                                            LinkTitle = new Uri(LinkTitle).LocalPath;
                                        }
                                    }

                                    gHyperlink.Hyperlink = LinkTitle;
                                }
                                else
                                {
                                    gHyperlink.Hyperlink = "";
                                    LinkTitle = "";
                                }
                            }
                            catch (Exception excep)
                            {
                            }

                            if (LinkTitle == null)
                            {
                                LinkTitle = "n.a";
                            }

                            // The displayed result goes into the LinkTitle column, while the
                            // address is in Hyperlink.
                            Value = sLfields.Result;
                            gHyperlink.LinkTitle = Value;

                            // A check runs if either HyperlinkExists or CheckBrokenLinks is on. In
                            // trial status only the first 10 hyperlinks of each document are
                            // checked, since the open methods reset locHyperlinksCounter; the rest
                            // get the trial-limit text.
                            if (MMain.HyperlinkExists | MMain.CheckBrokenLinks)
                            {
                                if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                                {
                                    if (locHyperlinksCounter < 10)
                                    {
                                        gHyperlink.HyperlinkExists = MMain.CheckLinks(LinkTitle, strDirectoryName, slash);
                                        try
                                        {
                                            if (Conversions.ToBoolean(gHyperlink.HyperlinkExists.StartsWith("Broken link")))
                                            {
                                                NrBrokenLinksCounter += 1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        locHyperlinksCounter += 1;
                                    }
                                    else
                                    {
                                        gHyperlink.HyperlinkExists = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    gHyperlink.HyperlinkExists = MMain.CheckLinks(LinkTitle, strDirectoryName, slash);
                                    try
                                    {
                                        if (Conversions.ToBoolean(gHyperlink.HyperlinkExists.StartsWith("Broken link")))
                                        {
                                            NrBrokenLinksCounter += 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                gHyperlink.HyperlinkExists = "No check";
                            }

                            // LinkPosition keeps its initial empty value, so Position is written
                            // as an empty string.
                            gHyperlink.Position = LinkPosition;
                            gHyperlink.Filename = strFileName;

                            gHyperlink.Folder = strDirectoryName;
                            gHyperlink.Extension = strExtension;
                            gHyperlink.LastModificationDate = strLastModificationDate;
                            gHyperlink.LastAccessDate = strLastAccessedDate;
                            gHyperlink.Owner = strOwner;
                            gHyperlink.SharePointURL = path;

                            // An empty address is turned into null so the test below drops it:
                            // with SkipEmptyHyperlinks such a hyperlink is neither queued, stored
                            // for migration nor counted. A null Address was already replaced by
                            // 'n.a' and therefore still passes.
                            if (MMain.SkipEmptyHyperlinks)
                            {
                                if (Operators.CompareString(LinkTitle, "", false) == 0)
                                {
                                    LinkTitle = null;
                                }
                                if (LinkTitle != null)
                                {
                                    try
                                    {
                                        MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // For migration the link is stored under the 'HPL' kind, keyed
                                    // by the MMain.sha_1 text of folder + slash + file name;
                                    // insert errors are ignored.
                                    if (MMain.PrepareForMigration)
                                    {
                                        try
                                        {
                                            DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), LinkTitle, true);
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                    NrHyperlinks += 1;
                                    MMain.WordHyperlinksCounter += 1;

                                    gHyperlink = null;
                                }
                            }
                            else
                            {
                                // Without SkipEmptyHyperlinks every HYPERLINK field is queued and
                                // counted, empty addresses included.
                                try
                                {
                                    MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                                }
                                catch (Exception ex)
                                {
                                }

                                if (MMain.PrepareForMigration)
                                {
                                    try
                                    {
                                        DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), LinkTitle, true);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                NrHyperlinks += 1;
                                MMain.WordHyperlinksCounter += 1;

                                gHyperlink = null;
                            }
                        }
                    }
                };
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs the pairs over each HYPERLINK field's Address and, unless MMain.bolHyperlinksOnly
        /// is set, over its displayed result. Address changes are filtered by MMain.intLinkType
        /// using the category of the new address, and each written change adds to NrHyperlinks and
        /// WordHyperlinksCounter. The whole walk is in one try, so an exception outside the inner
        /// handlers silently stops the remaining fields.
        /// </summary>
        public void updateHyperlinksNew(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string LinkRowHasValue = "";
            string hasValueLinkTitle = "";
            string withValueLinkTitle = "";
            string TextToDisplay = "";

            // 2016 version of RPM
            try
            {
                var withBlock = officeDocument.Range.Fields;
                foreach (Field sLfields in withBlock)
                {
                    var withBlock1 = sLfields.Type;
                    if (withBlock1.Equals(FieldType.FieldHyperlink))
                    {
                        {
                            var withBlock2 = (FieldHyperlink)sLfields;
                            LinkRowHasValue = withBlock2.Address;
                            // needed to fix issues with files pointing towards other folders which contain spaces as in .\filename
                            try
                            {
                                if (Operators.CompareString(Conversions.ToString(LinkRowHasValue.Substring(0, 7).Last<char>()), @"\", false) != 0)
                                {
                                    if (LinkRowHasValue.ToLower().StartsWith("file://"))
                                    {
                                        LinkRowHasValue = new Uri(LinkRowHasValue).LocalPath;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            // compares in a loop using the dataprovided from ReplaceMagic.exe form

                            {
                                int max = checked(MMain.C.Count - 1);
                                int a = 1;
                                while (a <= max)
                                {
                                    // The replaced address is compared with the current one; only
                                    // a difference leads to categorizing and writing.
                                    hasValueLinkTitle = dh.ReplaceString(LinkRowHasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                    if (Operators.CompareString(LinkRowHasValue, hasValueLinkTitle, false) != 0)
                                    {
                                        {

                                            try
                                            {
                                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                // The category comes from the first three letters of
                                                // the new address in lower case: 'ftp' gives FTP,
                                                // 'mai' (mailto) Mail, 'htt' (http or https)
                                                // Hyperlink, and anything else, such as a UNC share
                                                // or drive path, File link. A new address shorter
                                                // than three characters throws here and is recorded
                                                // as a problem without being written.
                                                string strReplaceTypeHyperlink = hasValueLinkTitle.Substring(0, 3).ToLower();
                                                switch (strReplaceTypeHyperlink)
                                                {
                                                    case "ftp"
         :
                                                        {
                                                            gArraySearchReplace.Type = "FTP";
                                                            break;
                                                        }
                                                    case "mai"
         :
                                                        {
                                                            gArraySearchReplace.Type = "Mail";
                                                            break;
                                                        }
                                                    case "htt"
         :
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

                                                gArraySearchReplace.OldValue = LinkRowHasValue;
                                                gArraySearchReplace.NewValue = hasValueLinkTitle;
                                                gArraySearchReplace.AdditionalInfo = "n.a";
                                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                gArraySearchReplace.SharePointURL = path;
                                                // intLinkType 1 writes every change, 2 only file
                                                // links, 3 only links that are not file links; any
                                                // other value writes nothing. Only written changes
                                                // are queued and counted, but LinkRowHasValue still
                                                // moves on to the new value for the next pair.
                                                switch (MMain.intLinkType)
                                                {
                                                    case 1:
                                                        {
                                                            withBlock2.Address = hasValueLinkTitle;

                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                            IsDocumentDirty = true;

                                                            NrHyperlinks += 1;
                                                            MMain.WordHyperlinksCounter += 1;

                                                            break;
                                                        }
                                                    case 2:
                                                        {
                                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                                            {
                                                                withBlock2.Address = hasValueLinkTitle;

                                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                IsDocumentDirty = true;

                                                                NrHyperlinks += 1;
                                                                MMain.WordHyperlinksCounter += 1;
                                                            }

                                                            break;
                                                        }
                                                    case 3:
                                                        {
                                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                                            {
                                                                withBlock2.Address = hasValueLinkTitle;

                                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                IsDocumentDirty = true;

                                                                NrHyperlinks += 1;
                                                                MMain.WordHyperlinksCounter += 1;
                                                            }

                                                            break;
                                                        }
                                                }

                                                gArraySearchReplace = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (!MMain.TryCatchInfo)
                                                {
                                                    MMain.SearchReplaceProblemCounter += 1;
                                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHyperlink.Address):" + ex.Message + "\r\n";
                                                }
                                            }
                                        }
                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }
                                        // Chaining: the next pair searches the address produced by
                                        // this one.
                                        LinkRowHasValue = hasValueLinkTitle;
                                    }

                                    a += 2;
                                }
                            }

                            // fix which didn't allow you to search and replace hyperlink values only - should not continue only if bolHyperlinksOnly then proceed to replacing links otherwise continue
                            if (!MMain.bolHyperlinksOnly)
                            {
                                // The field's displayed result goes through the same chained pairs
                                // and is written back as 'Hyperlink TextToDisplay' rows; these
                                // changes do not add to the hyperlink counts.
                                TextToDisplay = sLfields.Result;
                                {
                                    int max = checked(MMain.C.Count - 1);
                                    int a = 1;
                                    while (a <= max)
                                    {
                                        withValueLinkTitle = dh.ReplaceString(TextToDisplay, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                        if (Operators.CompareString(TextToDisplay, withValueLinkTitle, false) != 0)
                                        {
                                            {
                                                try
                                                {
                                                    // Setting Result changes only the visible text; the
                                                    // address was handled above.
                                                    sLfields.Result = withValueLinkTitle;

                                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                    gArraySearchReplace.OldValue = TextToDisplay;
                                                    gArraySearchReplace.NewValue = withValueLinkTitle;
                                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                    gArraySearchReplace.Type = "Hyperlink TextToDisplay";
                                                    gArraySearchReplace.SharePointURL = path;
                                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                    IsDocumentDirty = true;

                                                    gArraySearchReplace = null;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (!MMain.TryCatchInfo)
                                                    {
                                                        MMain.SearchReplaceProblemCounter += 1;
                                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHyperlink.TextToDisplay):" + ex.Message + "\r\n";
                                                    }
                                                }
                                            }
                                            if (!MMain.ContinueReplacements)
                                            {
                                                break;
                                            }
                                            TextToDisplay = withValueLinkTitle;
                                        }

                                        a += 2;
                                    }
                                }
                            }
                        }
                    }
                };
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Address replacement that walks FieldStart nodes selected with SelectNodes and edits them
        /// through RMHyperlink's Target and Name, skipping hyperlinks whose IsLocal is true.
        /// Backslashes are collapsed before matching and doubled before writing; link-type
        /// filtering and display-text replacement follow the same rules as updateHyperlinksNew.
        /// </summary>
        public void updateHyperlinks(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string LinkRowHasValue = "";
            string hasValueLinkTitle = "";
            string withValueLinkTitle = "";
            string TextToDisplay = "";

            // older  version of code
            NodeList nodes = officeDocument.SelectNodes("//FieldStart");
            {
                var withBlock = nodes;
                foreach (FieldStart fieldStart in withBlock)
                {
                    var withBlock1 = fieldStart.FieldType;
                    if (withBlock1.Equals(FieldType.FieldHyperlink))
                    {
                        RMHyperlink h = new RMHyperlink(fieldStart);
                        if (!h.IsLocal)
                        {
                            LinkRowHasValue = h.Target;

                            // needed to fix issues with "\\" to avoid "\\\\"
                            if (LinkRowHasValue.Contains(@"\\\\"))
                            {
                                // Example: a target with a run of four backslashes such as
                                // '\\\\srv\\share' has every pair of backslashes collapsed to one,
                                // giving '\\srv\share'.
                                LinkRowHasValue = LinkRowHasValue.Replace(@"\\", @"\");
                            }
                            // compares in a loop using the dataprovided from ReplaceMagic.exe form
                            {
                                int max = checked(MMain.C.Count - 1);
                                int a = 1;
                                while (a <= max)
                                {
                                    // A drive path ('C:' with ':' at index 1) also has doubled
                                    // backslashes collapsed before matching, e.g.
                                    // 'C:\\Docs\\a.doc' becomes 'C:\Docs\a.doc'.
                                    if (LinkRowHasValue.Length > 0 && Operators.CompareString(LinkRowHasValue.Substring(1, 1), ":", false) == 0)
                                    {
                                        LinkRowHasValue = LinkRowHasValue.Replace(@"\\", @"\");
                                    }
                                    hasValueLinkTitle = dh.ReplaceString(LinkRowHasValue, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                    // withValueLinkTitle keeps the undoubled new value for the
                                    // report, while hasValueLinkTitle may be rewritten below for
                                    // the target.
                                    withValueLinkTitle = hasValueLinkTitle;
                                    // Before writing, a UNC path (starts with two backslashes, no
                                    // run of four) or a drive path gets every backslash doubled,
                                    // so 'C:\Docs\b.doc' is written as 'C:\\Docs\\b.doc'.
                                    if (!hasValueLinkTitle.Contains(@"\\\\") & hasValueLinkTitle.StartsWith(@"\\"))
                                    {
                                        hasValueLinkTitle = hasValueLinkTitle.Replace(@"\", @"\\");
                                    }
                                    else if (hasValueLinkTitle.Length > 0 && Operators.CompareString(hasValueLinkTitle.Substring(1, 1), ":", false) == 0)
                                    {
                                        hasValueLinkTitle = hasValueLinkTitle.Replace(@"\", @"\\");
                                    }
                                    if (Operators.CompareString(LinkRowHasValue, hasValueLinkTitle, false) != 0)
                                    {
                                        {

                                            try
                                            {

                                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                // Same three-letter category rule as
                                                // updateHyperlinksNew, taken from the value about to
                                                // be written.
                                                string strReplaceTypeHyperlink = hasValueLinkTitle.Substring(0, 3).ToLower();
                                                switch (strReplaceTypeHyperlink)
                                                {
                                                    case "ftp"
         :
                                                        {
                                                            gArraySearchReplace.Type = "FTP";
                                                            break;
                                                        }
                                                    case "mai"
         :
                                                        {
                                                            gArraySearchReplace.Type = "Mail";
                                                            break;
                                                        }
                                                    case "htt"
         :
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
                                                // For drive paths the row shows single backslashes
                                                // on both sides; for other targets it shows the
                                                // current value and the undoubled new value as they
                                                // are.
                                                if (hasValueLinkTitle.Length > 0)
                                                {
                                                    if (Operators.CompareString(hasValueLinkTitle.Substring(1, 1), ":", false) == 0)
                                                    {
                                                        gArraySearchReplace.OldValue = LinkRowHasValue.Replace(@"\\", @"\");
                                                        gArraySearchReplace.NewValue = withValueLinkTitle.Replace(@"\\", @"\");
                                                    }
                                                    else
                                                    {
                                                        gArraySearchReplace.OldValue = LinkRowHasValue;
                                                        gArraySearchReplace.NewValue = withValueLinkTitle;
                                                    }
                                                }
                                                gArraySearchReplace.AdditionalInfo = "n.a";
                                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                gArraySearchReplace.SharePointURL = path;
                                                // Same intLinkType filter as updateHyperlinksNew: 1
                                                // writes all, 2 file links only, 3 non-file links
                                                // only.
                                                switch (MMain.intLinkType)
                                                {
                                                    case 1:
                                                        {
                                                            h.Target = hasValueLinkTitle;
                                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                            IsDocumentDirty = true;

                                                            NrHyperlinks += 1;
                                                            MMain.WordHyperlinksCounter += 1;
                                                            break;
                                                        }
                                                    case 2:
                                                        {
                                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                                            {
                                                                h.Target = hasValueLinkTitle;
                                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                IsDocumentDirty = true;

                                                                NrHyperlinks += 1;
                                                                MMain.WordHyperlinksCounter += 1;
                                                            }

                                                            break;
                                                        }
                                                    case 3:
                                                        {
                                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                                            {
                                                                h.Target = hasValueLinkTitle;
                                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                                IsDocumentDirty = true;

                                                                NrHyperlinks += 1;
                                                                MMain.WordHyperlinksCounter += 1;
                                                            }
                                                            break;
                                                        }
                                                }

                                                gArraySearchReplace = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (!MMain.TryCatchInfo)
                                                {
                                                    MMain.SearchReplaceProblemCounter += 1;
                                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHyperlink.Address):" + ex.Message + "\r\n";
                                                }
                                            }
                                        }
                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }
                                        // Chaining continues from the value prepared for writing,
                                        // doubled backslashes included.
                                        LinkRowHasValue = hasValueLinkTitle;
                                    }

                                    a += 2;
                                }
                            }

                            // fix which didn't allow you to search and replace hyperlink values only - should not continue only if bolHyperlinksOnly then proceed to replacing links otherwise continue
                            if (!MMain.bolHyperlinksOnly)
                            {
                                // The visible text is read from h.Name and replaced with the same
                                // chained pairs unless bolHyperlinksOnly is set.
                                TextToDisplay = h.Name;
                                {
                                    int max = checked(MMain.C.Count - 1);
                                    int a = 1;
                                    while (a <= max)
                                    {
                                        withValueLinkTitle = dh.ReplaceString(TextToDisplay, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                        if (Operators.CompareString(TextToDisplay, withValueLinkTitle, false) != 0)
                                        {
                                            {
                                                try
                                                {
                                                    h.Name = withValueLinkTitle;

                                                    gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                    gArraySearchReplace.OldValue = TextToDisplay;
                                                    gArraySearchReplace.NewValue = withValueLinkTitle;
                                                    gArraySearchReplace.AdditionalInfo = "n.a";
                                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                    gArraySearchReplace.Type = "Hyperlink TextToDisplay";
                                                    gArraySearchReplace.SharePointURL = path;
                                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                    IsDocumentDirty = true;

                                                    gArraySearchReplace = null;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (!MMain.TryCatchInfo)
                                                    {
                                                        MMain.SearchReplaceProblemCounter += 1;
                                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateHyperlink.TextToDisplay):" + ex.Message + "\r\n";
                                                    }
                                                }
                                            }
                                            if (!MMain.ContinueReplacements)
                                            {
                                                break;
                                            }
                                            TextToDisplay = withValueLinkTitle;
                                        }

                                        a += 2;
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Lists every inline shape that has OLE data or image data with a non-empty source:
        /// OleFormat.SourceFullName for OLE objects, otherwise ImageData.SourceFullName. Floating
        /// shapes are not visited. Rows go to MMain.myTSCOLE and are counted by NrOLE and
        /// WordOLECounter, with a trial-limited existence check as for LINK fields.
        /// </summary>
        public void getOLELinks(Document officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            string Value = "";
            string Position = "n.a";

            // check pictures
            NodeCollection shapes = officeDocument.GetChildNodes(NodeType.Shape, true);
            {
                var withBlock = shapes;
                foreach (Shape currentShape in withBlock)
                {
                    if (currentShape.IsInline)
                    {
                        // Reading the source is guarded; an exception is ignored and the test
                        // below decides whether a row is written.
                        try
                        {
                            if (currentShape.OleFormat != null)
                            {
                                Value = currentShape.OleFormat.SourceFullName;
                            }
                            else
                            {
                                Value = currentShape.ImageData.SourceFullName;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // A source that is null or empty is skipped, since CompareString treats
                        // null as ''.
                        if (((currentShape.OleFormat != null) | (currentShape.ImageData != null)) && Operators.CompareString(Value, "", false) != 0)
                        {
                            if (Value == null)
                            {
                                Value = "n.a";
                            }
                            gOLE = new GridArrays.ArrayOLEObjects();
                            gOLE.OLEObject = Value;
                            // Position is always 'n.a'; this pass does not locate shapes in the
                            // document.
                            gOLE.OLEObjectPosition = Position;

                            if (MMain.CheckBrokenLinks)
                            {
                                if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                                {
                                    // locOLECounter is not reset per document, so in trial status
                                    // only the first 10 sources across all documents this instance
                                    // scans are checked.
                                    if (locOLECounter < 10)
                                    {
                                        gOLE.OLEObjectExists = MMain.CheckLinks(Value, strDirectoryName, slash);
                                        try
                                        {
                                            if (Conversions.ToBoolean(gOLE.OLEObjectExists.StartsWith("Broken link")))
                                            {
                                                NrBrokenLinksCounter += 1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        locOLECounter += 1;
                                    }
                                    else
                                    {
                                        gOLE.OLEObjectExists = "TRIAL limit reached, purchase ReplaceMagic";
                                    }
                                }
                                else
                                {
                                    gOLE.OLEObjectExists = MMain.CheckLinks(Value, strDirectoryName, slash);
                                    try
                                    {
                                        if (Conversions.ToBoolean(gOLE.OLEObjectExists.StartsWith("Broken link")))
                                        {
                                            NrBrokenLinksCounter += 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                gOLE.OLEObjectExists = "No check";
                            }

                            gOLE.Filename = strFileName;
                            gOLE.Folder = strDirectoryName;
                            gOLE.Extension = strExtension;
                            gOLE.LastModificationDate = strLastModificationDate;
                            gOLE.LastAccessDate = strLastAccessedDate;
                            gOLE.Owner = strOwner;
                            gOLE.SharePointURL = path;

                            try
                            {
                                MMain.myTSCOLE.Enqueue(gOLE);
                            }
                            catch (Exception ex)
                            {
                            }

                            // For migration the source is stored under the 'OLE' kind, keyed by
                            // the MMain.sha_1 text of folder + slash + file name; insert errors
                            // are ignored.
                            if (MMain.PrepareForMigration)
                            {
                                try
                                {
                                    DBWork.InsertLink("OLE", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), Value, true);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                            NrOLE += 1;
                            MMain.WordOLECounter += 1;

                            gOLE = null;
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Runs the pairs over the source path of every inline shape, writing to
        /// OleFormat.SourceFullName for OLE objects and ImageData.SourceFullName otherwise. Every
        /// written change queues an 'OLE Object' row and adds to NrOLE and WordOLECounter; floating
        /// shapes are not visited.
        /// </summary>
        public void updateOLELinks(Document officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            string Value = "";
            string strReplace = "";

            // check shapes
            NodeCollection shapes = officeDocument.GetChildNodes(NodeType.Shape, true);
            {
                var withBlock = shapes;
                foreach (Shape currentShape in withBlock)
                {
                    if (currentShape.IsInline)
                    {
                        {
                            try
                            {
                                if (currentShape.OleFormat != null)
                                {
                                    Value = currentShape.OleFormat.SourceFullName;
                                }
                                else
                                {
                                    Value = currentShape.ImageData.SourceFullName;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            {
                                int max = checked(MMain.C.Count - 1);
                                int a = 1;
                                while (a <= max)
                                {
                                    // The chained pairs search the current source path of this
                                    // shape.
                                    strReplace = dh.ReplaceString(Value, Conversions.ToString(MMain.C[a]), Conversions.ToString(MMain.C[a + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);
                                    if (Operators.CompareString(Value, strReplace, false) != 0)
                                    {
                                        {
                                            try
                                            {
                                                // The new path goes back to the same object it was
                                                // read from: OLE data when present, image data
                                                // otherwise.
                                                if (currentShape.OleFormat != null)
                                                {
                                                    currentShape.OleFormat.SourceFullName = strReplace;
                                                }
                                                else
                                                {
                                                    currentShape.ImageData.SourceFullName = strReplace;
                                                }

                                                gArraySearchReplace = new GridArrays.ArraySearchReplace();
                                                gArraySearchReplace.OldValue = Value;
                                                gArraySearchReplace.NewValue = strReplace;
                                                gArraySearchReplace.AdditionalInfo = "n.a";
                                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                                gArraySearchReplace.Type = "OLE Object";
                                                gArraySearchReplace.SharePointURL = path;
                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                                IsDocumentDirty = true;

                                                NrOLE += 1;
                                                MMain.WordOLECounter += 1;
                                                gArraySearchReplace = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (!MMain.TryCatchInfo)
                                                {
                                                    MMain.SearchReplaceProblemCounter += 1;
                                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Word: updateOLEObject):" + ex.Message + "\r\n";
                                                }
                                            }
                                        }
                                        if (!MMain.ContinueReplacements)
                                        {
                                            break;
                                        }
                                        // Chaining: the next pair searches the path just written,
                                        // so two matches on one shape write twice and count 2.
                                        Value = strReplace;
                                    }

                                    a += 2;
                                }
                            }
                        }
                    }
                };
            }
        }
    }
}
