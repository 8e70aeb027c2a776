/*
 * Scans plain-text documents, local or in SharePoint, for HTML anchor links, and runs the
 * configured text replacements on them, reporting everything through shared queues and counters on
 * MMain. The scan methods read a whole file into one string and pass it to getHyperlinks.
 * getHyperlinks uses FindHyperlinks to pull out href/text pairs, can check each link, and queues
 * one row per link; the scan method then queues one summary row per file. The replacement methods
 * pass the text through updateCustom, which sets IsDocumentDirty when any pair changes it, and
 * write the file back only when that flag is set and preview is off. Per-document state lives in
 * instance fields, so calls on one instance must not overlap; after registering a file in
 * MMain.myTSCActiveDocuments, each method calls MMain.ClearThread on its way out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AlphaFSAlias = Alphaleonis.Win32.Filesystem.Directory;
using FileAlphaFSAlias = Alphaleonis.Win32.Filesystem.File;
using StreamAlphaFSAlias = Alphaleonis.Win32.Filesystem.FileStream;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The SharePoint methods use MMain.mainCtx, which must already be connected, for downloads and
    /// uploads. Counters and flags in the fields below are shared by all methods and carry over
    /// from one call to the next on the same instance.
    /// </summary>
    public class cTextTotal
    {
        private Cynotia.ReplaceMagic.DocuHelpers.ReplacementFactory dh;
        /// <summary>
        /// Number of links checked in trial mode for the current document. Each Open method resets
        /// it to zero, so the trial cap applies per document and not per run.
        /// </summary>
        private int locHyperlinksCounter;
        private cDBWork DBWork;
        private cFileWork fileChange;
        /// <summary>
        /// Row for the link being processed; getHyperlinks creates a new one for each link before
        /// filling it.
        /// </summary>
        private Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks gHyperlink;
        /// <summary>
        /// Summary row for the current file. It is created in the constructor; the scan methods
        /// fill its properties from the file metadata and the link counters, then enqueue it on
        /// MMain.myTSCFindDocuments.
        /// </summary>
        private Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments gArrayFindDocuments;
        private Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace gArraySearchReplace;
        private Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments gActiveDocument;
        /// <summary>
        /// Links queued for the current document. Each Open method resets it and it becomes
        /// NumberOfHyperlinks in the summary row. Only links actually enqueued count, so empty
        /// hrefs dropped under SkipEmptyHyperlinks are not included.
        /// </summary>
        private int NrHyperlinks;
        /// <summary>
        /// Incremented for each checked link whose status text starts with "Broken link". It is set
        /// to zero in the constructor and copied into BrokenLinksCounter of the summary row.
        /// </summary>
        private int NrBrokenLinksCounter;
        private CFileAttributes m_DocAttributes;
        private System.IO.FileAttributes attributes;
        /// <summary>
        /// Set to true when a document cannot be read or downloaded. The scan methods test it to
        /// skip link extraction, counters and the summary row for that file.
        /// </summary>
        private bool DocProtected;
        private string usedPass;
        /// <summary>
        /// Set to true by updateCustom as soon as any pair changes the text. Both replacement
        /// methods write the document back only while it is true, and
        /// OpenDocumentReplacementSharePoint returns its value.
        /// </summary>
        private bool IsDocumentDirty;
        /// <summary>
        /// Separator used to join folder and file name for the link hash and result paths. The
        /// constructor sets it to a backslash; the SharePoint methods overwrite it with "/" and it
        /// keeps that value for later calls on this instance.
        /// </summary>
        private string slash;
        /// <summary>
        /// The list item's _ModerationStatus as read before any change, kept so approval or publish
        /// state can be restored after check-in. In SharePoint's ModerationStatusType, 0 is
        /// approved, 1 denied and 2 pending.
        /// </summary>
        private int intModerationStatus;

        /// <summary>
        /// One anchor found by FindHyperlinks. Href holds the text between the double quotes of
        /// href and stays null when the anchor has no double-quoted href. Text is the whole anchor
        /// markup with every tag removed.
        /// </summary>
        public struct LinkItem
        {
            public string Href;
            public string Text;

            public override string ToString()
            {
                // Joins Href and Text with a newline and a tab. For example, Href "a.htm" and Text
                // "Home" give "a.htm", a line break, a tab, then "Home"; a null Href yields just
                // the separator followed by the text.
                return Convert.ToString(Href + Convert.ToString("\n\t")) + Text;
            }
        }


        /// <summary>
        /// Creates the helper objects and starts with zero counters, no protection flag, a clean
        /// document and the Windows separator used for local paths.
        /// </summary>
        public cTextTotal()
        {
            dh = new Cynotia.ReplaceMagic.DocuHelpers.ReplacementFactory();
            DBWork = new cDBWork();
            fileChange = new cFileWork();
            gArrayFindDocuments = new Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments();
            gArraySearchReplace = new Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace();
            gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
            NrHyperlinks = 0;
            NrBrokenLinksCounter = 0;
            DocProtected = false;
            usedPass = "";
            IsDocumentDirty = false;
            slash = "\\";
        }
        /// <summary>
        /// Extracts every anchor from officeDocument and queues one ArrayHyperlinks row per link on
        /// MMain.myTSCHyperlinks, stamped with the file metadata passed in. It updates
        /// NrHyperlinks, NrBrokenLinksCounter and locHyperlinksCounter, which the calling scan
        /// method reads afterwards to build the summary row, so it must run before that row is
        /// filled. path becomes SharePointURL and stays "n.a" for local files. An exception outside
        /// the inner handlers is swallowed and ends the loop, so later links are not queued.
        /// </summary>
        public void getHyperlinks(string officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            string LinkTitle = "";

            string Hyperlink = "n.a................";
            // Nothing in this method assigns Position, so every row gets an empty Position.
            string Position = "";

            try
            {
                foreach (var Link in FindHyperlinks(officeDocument))
                {
                    // A fresh row for each link, since the previous row has already been enqueued.
                    gHyperlink = new Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks();

                    Hyperlink = Link.Href;
                    // Errors from parsing the URI are swallowed. In that case the row's Hyperlink
                    // stays unassigned, while the local Hyperlink keeps the raw href that is
                    // checked, counted and stored below.
                    try
                    {
                        if (!string.IsNullOrEmpty(Hyperlink))
                        {
                            if (Hyperlink.ToLower().StartsWith("file://") && Conversions.ToString(Hyperlink.Substring(0, 7).Last()) != @"\")
                            {
                                Hyperlink = (new System.Uri(Hyperlink).LocalPath);
                            }
                            if (Hyperlink == null)
                            {
                                Hyperlink = "n.a";
                            }
                            gHyperlink.Hyperlink = Hyperlink;
                        }
                        else
                        {
                            // A missing or empty href becomes an empty string. The
                            // SkipEmptyHyperlinks branch below treats that as a link to drop.
                            gHyperlink.Hyperlink = "";
                            Hyperlink = "";
                        }
                    }
                    catch
                    {

                    }




                    // The visible anchor text with tags stripped, as built by FindHyperlinks.
                    LinkTitle = Link.Text;
                    gHyperlink.LinkTitle = LinkTitle;


                    // Links are checked only when one of the two options is on; otherwise the
                    // status is the fixed "No check" text.
                    if (MMain.HyperlinkExists || MMain.CheckBrokenLinks)
                    {
                        if (MMain.LStatus == "Trial")
                        {
                            // In trial mode only the first 10 links of each document are checked.
                            // For example, the 11th link gets the trial-limit message as its
                            // status but is still queued and counted.
                            if (locHyperlinksCounter < 10) // to avoid overload of ReplaceMagic with too many links in TRIAL version
                            {
                                // CheckLinks receives the link, the document's folder and the
                                // current separator. Its returned text is stored as the status,
                                // and only a "Broken link" prefix is counted.
                                gHyperlink.HyperlinkExists = MMain.CheckLinks(Hyperlink, strDirectoryName, slash);
                                try
                                {
                                    // StartsWith throws if CheckLinks returned null; the catch
                                    // then leaves the broken-link counter unchanged.
                                    if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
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
                            // Outside trial mode every link is checked, with no cap.
                            gHyperlink.HyperlinkExists = MMain.CheckLinks(Hyperlink, strDirectoryName, slash);
                            try
                            {
                                if (gHyperlink.HyperlinkExists.StartsWith("Broken link"))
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

                    gHyperlink.Position = Position;
                    gHyperlink.Filename = strFileName;
                    gHyperlink.Folder = strDirectoryName;
                    gHyperlink.Extension = strExtension;
                    gHyperlink.LastModificationDate = strLastModificationDate;
                    gHyperlink.LastAccessDate = strLastAccessedDate;
                    gHyperlink.Owner = strOwner;
                    gHyperlink.SharePointURL = path;


                    // With this option on, an empty href is set to null, so no row, no counter
                    // update and no migration record is written for it. With the option off, every
                    // link is queued, empty or not.
                    if (MMain.SkipEmptyHyperlinks)
                    {
                        if (Operators.CompareString(Hyperlink, "", false) == 0)
                        {
                            Hyperlink = null;
                        }

                        if (Hyperlink != null)
                        {
                            try
                            {
                                MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                            }
                            catch
                            {

                            }

                            if (MMain.PrepareForMigration)
                            {
                                try
                                {
                                    // When preparing for migration the link is also sent to the
                                    // database with type "HPL". The second argument is MMain.sha_1
                                    // of folder, separator and file name, for example "C:\docs" +
                                    // "\" + "a.txt". Database errors are ignored.
                                    DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), Hyperlink, true);
                                }
                                catch
                                {

                                }
                            }

                            // Both the per-document count, which feeds NumberOfHyperlinks, and the
                            // global text-link total grow only for links that were queued.
                            NrHyperlinks++;
                            MMain.TextHyperlinksCounter++;

                           
                            gHyperlink = null;
                        }
                    }
                    else
                    {
                        try
                        {
                            MMain.myTSCHyperlinks.Enqueue(gHyperlink);
                        }
                        catch 
                        {

                        }

                        if (MMain.PrepareForMigration)
                        {
                            try
                            {
                                DBWork.InsertLink("HPL", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), Hyperlink, true);
                            }
                            catch
                            {

                            }
                        }

                        NrHyperlinks++;
                        MMain.TextHyperlinksCounter++;

                        
                        gHyperlink = null;

                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Finds anchors with a lazy, single-line regular expression, so an anchor may span several
        /// lines and each match ends at the nearest closing tag. The match is case-sensitive:
        /// "&lt;A ...&gt;" is not found. Returns an empty list when there are no anchors or the
        /// string is empty.
        /// </summary>
        public static List<LinkItem> FindHyperlinks(string file)
        {
            List<LinkItem> list = new List<LinkItem>();

            // 1.
            // Find all matches in file.
            // ... Must have ">" HTML inside element so the matches are not escaped.
            MatchCollection m1 = Regex.Matches(file, @"(<a.*?>.*?</a>)",
                RegexOptions.Singleline);

            // 2.
            // Loop over each match.
            foreach (Match m in m1)
            {
                // Group 1 is the whole anchor, from "<a" to "</a>", including any inner markup.
                string value = m.Groups[1].Value;
                LinkItem i = new LinkItem();

                // 3.
                // Get href attribute.
                Match m2 = Regex.Match(value, @"href=\""(.*?)\""",
                RegexOptions.Singleline);
                // Only a lowercase href with double quotes and no spaces around "=" is read.
                // href='x' or an unquoted value leaves Href null.
                if (m2.Success)
                {
                    i.Href = m2.Groups[1].Value;
                }

                // 4.
                // Remove inner tags from text.
                string t = Regex.Replace(value, @"\s*<.*?>\s*", "",
                RegexOptions.Singleline);
                // Each tag is removed together with the whitespace next to it. For example, '<a
                // href="x.htm">Go <b>now</b></a>' gives Text "Gonow", because the space before
                // "<b>" goes with the tag.
                i.Text = t;

                // Anchors without a usable href are still added, so the caller sees them with a
                // null Href.
                list.Add(i);
            }
            return list;
        }
        /// <summary>
        /// Scans one local text file for links and queues its summary row. The file is registered
        /// as active, counters are reset, and then either ultra-fast mode writes a row from
        /// metadata alone, or the file is read whole, passed to getHyperlinks and summarised. A
        /// read failure logs the file through MMain.BadFilesAdding and skips the summary. When
        /// ChangeReadOnlyDocuments is on, a read-only file has the attribute cleared before reading
        /// and set again afterwards.
        /// </summary>
        public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
        {
            int NrHyperlinksFile = 0;
            string strFileContent = "";

            try
            {
                
                // Registering the file lets MMain track it while it is processed;
                // MMain.ClearThread removes it again on every exit below. Registration errors are
                // ignored.
                gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();

                MMain.myTSCActiveDocuments.Add(gActiveDocument);

                
            }
            catch
            {

            }

            // Per-document counters start from zero, so NumberOfHyperlinks and the trial cap refer
            // to this file only.
            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            //Ultrafast scan no additional verification needed
            if (MMain.UltraFastScan)
            {
                // Ultra-fast mode never opens the file. All link counts are zero, FileSize is the
                // raw byte count whatever MMain.FileSize says, and the read-only handling below is
                // skipped because the method returns first.
                gArrayFindDocuments.Filename = strFileName;
                gArrayFindDocuments.NumberOfHyperlinks = 0;
                gArrayFindDocuments.NumberOfOLELinks = 0;
                gArrayFindDocuments.NumberOfLinkSources = 0;
                gArrayFindDocuments.NumberOfPivotTables = 0;
                gArrayFindDocuments.BrokenLinksCounter = 0;
                gArrayFindDocuments.Folder = strDirectoryName;
                gArrayFindDocuments.FileSize = lngFileSize;


                gArrayFindDocuments.IsReadOnly = Conversions.ToString(bolIsReadOnly);

                // Dates arrive as strings. A value that does not parse as a date is replaced by
                // the current time rather than rejected.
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

                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);
                gArrayFindDocuments = null;
                MMain.ClearThread(gActiveDocument, path);
                return;
            }

            // Read-only is cleared before reading, and it is set back after the scan below, also
            // when the scan fails.
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
            {
                fileChange.RemoteReadOnly(path);
            }


            string documentContent = "";

            try
            {
                try
                {
                    
                    // Long-path mode reads through AlphaFS, which handles paths beyond the classic
                    // Windows length limit; otherwise System.IO is used. Both read the whole file
                    // into memory at once.
                    if (MMain.LongPathOpen)
                    {
                        documentContent = FileAlphaFSAlias.ReadAllText(path);
                    }
                    else
                    {
                        documentContent = System.IO.File.ReadAllText(path);
                    }
                }
                catch (Exception ex)
                {
                    // The file is logged with its path changed so that each space becomes a
                    // non-breaking space (character 160), as every BadFilesAdding call in this
                    // class does.
                    DocProtected = true;

                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                }

                if (DocProtected == false)
                {


                    // Must run before the summary row is filled, because it sets NrHyperlinks and
                    // NrBrokenLinksCounter used below.
                    getHyperlinks(documentContent, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension);

                    NrHyperlinksFile += 1;

                    // checked arithmetic makes an overflow throw. The outer catch then logs the
                    // file as bad.
                    MMain.TextCounter = checked(MMain.TextCounter + 1L);
                    MMain.TextSizeCounter = checked(MMain.TextSizeCounter + lngFileSize);

                    string strFileSize = "";
                    // MMain.FileSize picks the unit: 1 bytes, 2 KB, 3 MB, 4 GB, each rounded to
                    // two decimals. For example, 1536 bytes gives 1.5 with setting 2 but 0 with
                    // setting 3 (0.0015 rounds down). Any other setting leaves strFileSize empty
                    // for the conversion below.
                    switch (MMain.FileSize)
                    {
                        case 1:
                            strFileSize = Conversions.ToString(lngFileSize);
                            break;
                        case 2:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d, 2));
                            break;
                        case 3:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d, 2));
                            break;
                        case 4:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d / 1024.0d, 2));
                            break;
                    }


                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;
                    gArrayFindDocuments.Folder = strDirectoryName;
                    // The size goes through a string and back to a double, both in the current
                    // culture.
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSize);
                    gArrayFindDocuments.IsReadOnly = Conversions.ToString(bolIsReadOnly);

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

                    // With this option on, a file with no queued link produces no summary row.
                    // Since NrHyperlinks counts only queued links, a file whose anchors all had
                    // empty hrefs is also skipped when SkipEmptyHyperlinks is on.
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



                    if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                    {
                        fileChange.SetReadOnly(path);
                    }
                }

                // Reached both after a successful scan and after a read failure, because the
                // failure only sets DocProtected.
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                // Any other exception, such as an overflow or a bad size conversion, unregisters
                // the file and logs it with the exception message.
                MMain.ClearThread(gActiveDocument, path);

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
            }
            finally
            {
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                {
                    fileChange.SetReadOnly(path);
                }
            }
        }

        /// <summary>
        /// Same scan as OpenDocumentScan for a SharePoint file, downloaded through MMain.mainCtx
        /// with File.OpenBinaryDirect from FileRef. path is written as SharePointURL on every row.
        /// On failure the path is also removed from MMain.sSharePointFilesClean. There is no
        /// read-only handling here.
        /// </summary>
        public void OpenDocumentScanSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string FileRef)
        {
            int NrHyperlinksFile = 0;
            string strFileContent = "";
            // Buffer for the downloaded bytes, so they can be rewound and decoded as text.
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            // SharePoint paths are joined with "/"; this field keeps that value for later calls on
            // this instance.
            slash = "/";

            try
            {
                
                gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();

                MMain.myTSCActiveDocuments.Add(gActiveDocument);

            }
            catch
            {

            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;

            //Ultrafast scan no additional verification needed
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
                gArrayFindDocuments.IsReadOnly = Conversions.ToString(bolIsReadOnly);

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
                // Unlike the local scan, ultra-fast rows here carry the SharePoint path.
                gArrayFindDocuments.SharePointURL = path;

                MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);

                gArrayFindDocuments = null;
                MMain.ClearThread(gActiveDocument, path);
                return;
            }


            Microsoft.SharePoint.Client.FileInformation fileInfo;
            int b;

            try
            {
                try
                {
                    // OpenBinaryDirect takes a URL, and a raw "#" would start a fragment. For
                    // example, "/docs/a#1.txt" is requested as "/docs/a%231.txt".
                    FileRef = FileRef.Replace("#", "%23");
                    fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                    // The response stream is copied one byte at a time until ReadByte returns -1
                    // at the end of the stream.
                    b = fileInfo.Stream.ReadByte();
                    while (b != -1)
                    {
                        memStream.WriteByte((byte)b);
                        b = fileInfo.Stream.ReadByte();
                    }
                    
                    //This was to be able to see csv file (with multiplle lines) for unknown reason it was not scanning properly the documnet
                    memStream.Position = 0;
                    // The buffer must be rewound first, or ReadToEnd would start at the end and
                    // return an empty string. StreamReader uses a byte-order mark when present and
                    // otherwise decodes as UTF-8.
                    StreamReader read = new System.IO.StreamReader(memStream);
                    strFileContent = read.ReadToEnd();
                    read.Dispose();
                    memStream.Dispose();
                    memStream = null;

                }
                catch (Exception ex)
                {
                    DocProtected = true;

                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    // A file that failed to download is dropped from MMain.sSharePointFilesClean.
                    MMain.sSharePointFilesClean.Remove(path);
                }



                if (DocProtected == false)
                {
                    // path is passed so every link row records the SharePoint URL.
                    getHyperlinks(strFileContent, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);


                    NrHyperlinksFile += 1;

                    MMain.TextCounter = checked(MMain.TextCounter + 1L);
                    MMain.TextSizeCounter = checked(MMain.TextSizeCounter + lngFileSize);

                    string strFileSize = "";
                    switch (MMain.FileSize)
                    {
                        case 1:
                            strFileSize = Conversions.ToString(lngFileSize);
                            break;
                        case 2:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d, 2));
                            break;
                        case 3:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d, 2));
                            break;
                        case 4:
                            strFileSize = Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d / 1024.0d, 2));
                            break;
                    }

                    gArrayFindDocuments.Filename = strFileName;
                    gArrayFindDocuments.NumberOfHyperlinks = NrHyperlinks;
                    gArrayFindDocuments.NumberOfOLELinks = 0;
                    gArrayFindDocuments.NumberOfLinkSources = 0;
                    gArrayFindDocuments.NumberOfPivotTables = 0;
                    gArrayFindDocuments.BrokenLinksCounter = NrBrokenLinksCounter;
                    gArrayFindDocuments.Folder = strDirectoryName;
                    gArrayFindDocuments.FileSize = Conversions.ToDouble(strFileSize);
                    gArrayFindDocuments.IsReadOnly = Conversions.ToString(bolIsReadOnly);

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

                    // Releases the document text once the summary row is queued.
                    strFileContent = null;
                }

             
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                MMain.ClearThread(gActiveDocument, path);

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                MMain.sSharePointFilesClean.Remove(path);
            }

        }

        /// <summary>
        /// Runs the configured replacements on one SharePoint file and returns whether the text
        /// changed. It reads library settings and, if enabled, the original editor and date from
        /// the late-bound file object. It downloads the text, may move approval to pending and
        /// check the file out, runs updateCustom, and uploads when dirty and not in preview. Then
        /// it checks in or undoes the check-out according to the library's versioning and
        /// moderation settings and restores properties. Files checked out by someone else are
        /// reported and return false.
        /// </summary>
        public Boolean OpenDocumentReplacementSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InCustom, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner, string FileRef, object file)
        {

            Microsoft.SharePoint.Client.FieldUserValue LastModifiedBy = null;

            DateTime LastModifiedDate = new DateTime();
            DateTime UpdateLastModifiedDate = new DateTime();
            DateTime LastUpdateLastModifiedDate = new DateTime();
            int LastModifiedBy2 = 0;
            int LastModifiedByUpdate = 0;
            DateTime SMLastModifiedDate = new DateTime();
            int Level = 0;
            int JustCheckedIn = 0;
            string RetCheckStatus;

            bool returnIsDocumentDirty = false;

            int locHyperlinksCounter2 = 0;
            int replacements = 0;
            string vStatus = "Error: Check permissions";

            String cstatus = "";

            //Extensions
            Cynotia.ReplaceMagic.ResultCollections.cResultCollections cCollection = new Cynotia.ReplaceMagic.ResultCollections.cResultCollections();

            string RetUser;

            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            slash = "/";

            // These values are read by name through Visual Basic late binding. A missing member
            // throws before the file is registered, and no handler here catches it.
            bool EnableVersioning = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableVersioning", new object[0], null, null, null));
            bool EnableModeration = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableModeration", new object[0], null, null, null));
            bool EnableMinorVersions = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableMinorVersions", new object[0], null, null, null));
            bool EnableAttachments = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableAttachments", new object[0], null, null, null));

            // When SPLastModifiedDate is on, the original Editor and Modified values are captured
            // before any change, so they can be written back after check-in.
            if (MMain.SPLastModifiedDate == true)
            {
                DateTime created = Conversions.ToDate(NewLateBinding.LateGet(file, null, "created", new object[0], null, null, null));
                DateTime Modified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[0], null, null, null));
                LastModifiedDate = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[0], null, null, null));
                Microsoft.SharePoint.Client.FieldUserValue Author = (Microsoft.SharePoint.Client.FieldUserValue)NewLateBinding.LateGet(file, null, "Author", new object[0], null, null, null);
                LastModifiedBy = (Microsoft.SharePoint.Client.FieldUserValue)NewLateBinding.LateGet(file, null, "Editor", new object[0], null, null, null);
                SMLastModifiedDate = Conversions.ToDate(NewLateBinding.LateGet(file, null, "SMLastModifiedDate", new object[0], null, null, null));
                Level = Conversions.ToInteger(NewLateBinding.LateGet(file, null, "Level", new object[0], null, null, null));
            }



            try
            {
                gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();

                MMain.myTSCActiveDocuments.Add(gActiveDocument);

            }
            catch
            {

            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;
            Microsoft.SharePoint.Client.FileInformation fileInfo;
            string document2 = "";
            try
            {
                //SharePoint - Get file 
                if (MMain.mainCtx.HasPendingRequest)
                {
                    // OpenBinaryDirect does not accept a context that still has pending requests,
                    // so any queued ones are executed first.
                    MMain.mainCtx.ExecuteQuery();
                }

                // Escapes "#" as "%23", as in the scan method. The upload below uses the same
                // escaped value.
                FileRef = FileRef.Replace("#", "%23");
                fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);
                int b = fileInfo.Stream.ReadByte();
                while (b != -1)
                {
                    memoryStream.WriteByte((byte)b);
                    b = fileInfo.Stream.ReadByte();
                }

                memoryStream.Position = 0;
                StreamReader read = new System.IO.StreamReader(memoryStream);
                // The response stream can be released once its bytes are in memoryStream.
                fileInfo.Dispose();
                fileInfo = null;

                //This was to be able to see csv file (with multiplle lines) for unknown reason it was not scanning properly the documnet
                document2 = read.ReadToEnd();
                read.Dispose();

            }
            catch (Exception ex)
            {
                // A download failure unregisters and logs the file and returns false before any
                // counter or SharePoint state is touched.
                DocProtected = true;
                MMain.ClearThread(gActiveDocument, path);

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                return returnIsDocumentDirty;
            }



            try
            {
                // Counted as processed before any check-out, so files later skipped as checked out
                // are counted too.
                MMain.TextCounter = checked(MMain.TextCounter + 1L);
                MMain.TextSizeCounter = checked(MMain.TextSizeCounter + lngFileSize);

                // A second context is opened on the item's own site with the credentials and
                // authentication settings of MMain.mainCtx. Check-out, check-in and list-item
                // updates go through this context, while download and upload use MMain.mainCtx.
                ClientContext ctx = new ClientContext(Conversions.ToString(NewLateBinding.LateGet(file, null, "SiteURL", new object[0], null, null, null)));
                ctx.Credentials = MMain.mainCtx.Credentials;
                ctx.AuthenticationMode = MMain.mainCtx.AuthenticationMode;
                ctx.FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo;
                bool CheckOutEnforced = false;

                // The file is looked up by its fileref through ResourcePath.FromDecodedUrl, which
                // takes the unescaped server-relative path.
                ResourcePath resourcePathLocalName = ResourcePath.FromDecodedUrl(Conversions.ToString(NewLateBinding.LateGet(file, null, "fileref", new object[0], null, null, null)));

                Microsoft.SharePoint.Client.File sharepointFile = ctx.Web.GetFileByServerRelativePath(resourcePathLocalName);
                ctx.Load(sharepointFile);
                ctx.ExecuteQuery();


                // A second round trip loads the list item fields, needed for the moderation status
                // and for restoring Editor and Modified.
                ListItem oListItem = sharepointFile.ListItemAllFields;
                ctx.Load(oListItem);
                ctx.ExecuteQuery();

                intModerationStatus = Conversions.ToInteger(oListItem["_ModerationStatus"]);

                try
                {
                    // Operator precedence makes this EnableModeration | (EnableVersioning &
                    // EnableMinorVersions). For example, with moderation off, versioning and minor
                    // versions on and status 0 (approved), the item is set to 2 (pending) before
                    // editing. Errors here are ignored.
                    if (((EnableModeration | EnableVersioning & EnableMinorVersions == true) && (intModerationStatus == 0 | intModerationStatus == 1)))
                    {
                        oListItem["_ModerationStatus"] = (Object)2;
                        oListItem.Update();
                        ctx.ExecuteQuery();
                    }
                }
                catch (Exception ex)
                {

                }


                // With SPReplaceMagicCheckOut on, this method checks the file out itself and must
                // later check it in or undo the check-out.
                if (MMain.SPReplaceMagicCheckOut == true)
                {
                    if (sharepointFile.CheckOutType == Microsoft.SharePoint.Client.CheckOutType.None)
                    {
                        try
                        {
                            // With major and minor versions on, no moderation and an approved
                            // item, the current major version is unpublished before the check-out.
                            if ((EnableVersioning & EnableMinorVersions & !EnableModeration & intModerationStatus == 0) == true)
                            {
                                sharepointFile.UnPublish("ReplaceMagic unpublish major version");
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                        sharepointFile.CheckOut();
                        // CheckOutEnforced tells the block after the upload that this method owns
                        // a check-out. It is set before ExecuteQuery; if that query throws, the
                        // outer catch logs the file.
                        CheckOutEnforced = true;
                        ctx.ExecuteQuery();

                    }
                    else
                    {
                        try
                        {
                            // A file already checked out is force-checked-in with an overwrite
                            // when SPEnforceCheckIn is on, then checked out again by this method.
                            if (MMain.SPEnforceCheckIn == true && sharepointFile.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                            {
                                //Forced check-in
                                sharepointFile.CheckIn("ReplaceMagic forced check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                ctx.ExecuteQuery();

                                //Do more version of file if major and minor versions specified and Moderation is disabled
                                try
                                {
                                    if ((EnableVersioning & EnableMinorVersions & !EnableModeration & intModerationStatus == 0) == true)
                                    {
                                        sharepointFile.UnPublish("ReplaceMagic unpublish major version");
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                sharepointFile.CheckOut();
                                CheckOutEnforced = true;
                                ctx.ExecuteQuery();

                            }
                            else
                            {
                                // Otherwise, a file with a non-empty CheckedOutUserID is reported
                                // as checked out and skipped. With an empty ID, processing goes on
                                // without a check-out of its own and CheckOutEnforced stays false.
                                if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null), "", false))
                                {
                                    string Reason = "Document checked-out by " + NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null) + " and cannot be changed!";

                                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), Reason, strOwner, "n.a");
                                    returnIsDocumentDirty = false;
                                    IsDocumentDirty = false;
                                    MMain.ClearThread(gActiveDocument, path);

                                    // oListItem still holds the value set locally above, so this
                                    // comparison sees 2 whenever the status was changed to
                                    // pending.
                                    if (Conversions.ToInteger(oListItem["_ModerationStatus"]) != intModerationStatus) { oListItem["_ModerationStatus"] = intModerationStatus; oListItem.Update(); ctx.ExecuteQuery(); } // puts back the approval set to pending above
                                    return returnIsDocumentDirty;
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }


                    }
                }
                else
                {
                    // SPMDS
                    if (MMain.SPEnforceCheckIn == true)
                    {
                        //Forced check-in
                        try
                        {
                            // Without a check-out by this method, a file checked out by anyone is
                            // force-checked-in when SPEnforceCheckIn is on and then edited
                            // directly. Errors from that check-in are ignored.
                            if (sharepointFile.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                            {
                                sharepointFile.CheckIn("ReplaceMagic forced check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);
                                ctx.ExecuteQuery();
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                    else
                    {
                        // With neither option, a file checked out by anyone is reported and
                        // returns false after restoring its moderation status.
                        if (sharepointFile.CheckOutType != Microsoft.SharePoint.Client.CheckOutType.None)
                        {
                            
                            string Reason = "Document checked-out by " + NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[0], null, null, null) + " and cannot be changed!";

                            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), Reason, strOwner, "n.a");
                            returnIsDocumentDirty = false;
                            IsDocumentDirty = false;
                            MMain.ClearThread(gActiveDocument, path);

                            if (Conversions.ToInteger(oListItem["_ModerationStatus"]) != intModerationStatus) { oListItem["_ModerationStatus"] = intModerationStatus; oListItem.Update(); ctx.ExecuteQuery(); } // puts back the approval set to pending above
                            return returnIsDocumentDirty;
                        }
                    }
                }


                if (InCustom == true)
                {
                    // Sets IsDocumentDirty when any pair changes the text, and queues one result
                    // row per change carrying path.
                    document2 = updateCustom(document2, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);

                }
                //Switch for MMain.ReplacePreview - if True do not write changes in document

                if (MMain.ReplacePreview == false)
                {
                    // The text is re-encoded by StreamWriter as UTF-8 without a byte-order mark.
                    // It is uploaded with overwrite through MMain.mainCtx to the escaped FileRef
                    // used for the download.
                    if (IsDocumentDirty == true)
                    {
                        System.IO.MemoryStream strmWriteMemoryStream = new System.IO.MemoryStream();
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(strmWriteMemoryStream);
                        writer.Write(document2);
                        writer.Flush();
                        strmWriteMemoryStream.Position = 0;
                        Microsoft.SharePoint.Client.File.SaveBinaryDirect(MMain.mainCtx, FileRef, strmWriteMemoryStream, true);



                        // Counts documents actually written.
                        MMain.LoopCounter = checked(MMain.LoopCounter + 1);
                        strmWriteMemoryStream.Dispose();
                        strmWriteMemoryStream = null;
                        document2 = null;
                    }
                }

                // At most one of the four blocks below matches the library settings: no
                // versioning, minor versions or moderation; versioning without minor versions or
                // moderation; versioning with minor versions and no moderation; moderation. Each
                // checks in when the document was written and undoes the check-out otherwise. On
                // error it undoes the check-out and logs the file.
                if (CheckOutEnforced == true)
                {
                    try
                    {
                        if (((EnableModeration == false & EnableVersioning == false & EnableMinorVersions == false)) == true)
                        {
                            if (MMain.ReplacePreview == false && IsDocumentDirty == true)
                            {
                                //Preview mode not selected
                                if (MMain.SPRequireVersioning == true && EnableVersioning == true)
                                {
                                    // SPVersioningType 0 makes a major version, 1 a minor version;
                                    // 2 and any other value overwrite without a new version.
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);

                                            break;
                                        case 1:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);

                                            break;
                                        case 2:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                        default:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                    }
                                }
                                else
                                {
                                    sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                }

                                // The item is reloaded after check-in, since check-in sets its own
                                // editor and date, before the captured values are written back.
                                ctx.Load(oListItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate == true)
                                {
                                    // Restores the captured editor and date, and records in the
                                    // moderation comments that properties were kept.
                                    oListItem["Editor"] = LastModifiedBy;
                                    oListItem["Modified"] = LastModifiedDate;
                                    oListItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                // In preview, or when nothing changed, the check-out is discarded
                                // so no new version is created.
                                sharepointFile.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        sharepointFile.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    }




                    try
                    {
                        // Precedence makes this EnableVersioning & (EnableMinorVersions == false)
                        // & !EnableModeration: major versions only, without approval.
                        if (((EnableVersioning & EnableMinorVersions == false & !EnableModeration)) == true)
                        {
                            if (MMain.ReplacePreview == false && IsDocumentDirty == true)
                            {
                                //Preview mode not selected
                                if (MMain.SPRequireVersioning == true && EnableVersioning == true)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);

                                            break;
                                        case 1:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);

                                            break;
                                        case 2:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                        default:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                    }
                                }
                                else
                                {
                                    sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                }

                                ctx.Load(oListItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate == true)
                                {
                                    oListItem["Editor"] = LastModifiedBy;
                                    oListItem["Modified"] = LastModifiedDate;
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                sharepointFile.UndoCheckOut();
                                ctx.ExecuteQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        sharepointFile.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");


                    }




                    try
                    {
                        // Major and minor versions without approval. Here a minor check-in leaves
                        // the edit as a draft unless it is published below.
                        if (((EnableVersioning & EnableMinorVersions & !EnableModeration)) == true)
                        {
                            if (MMain.ReplacePreview == false && IsDocumentDirty == true)
                            {
                                //Preview mode not selected
                                if (MMain.SPRequireVersioning == true && EnableVersioning == true)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);

                                            break;
                                        case 1:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);

                                            break;
                                        case 2:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                        default:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                    }
                                }
                                else
                                {
                                    sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                }

                                ctx.Load(oListItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate == true)
                                {
                                    oListItem["Editor"] = LastModifiedBy;
                                    oListItem["Modified"] = LastModifiedDate;
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }

                                // With SPKeepPublishStatus on, an item that was approved (0)
                                // before editing is published again, which restores the published
                                // state undone by the unpublish before check-out.
                                if (MMain.SPKeepPublishStatus == true)
                                {
                                    if (intModerationStatus == 0)
                                    {
                                        sharepointFile.Publish("ReplaceMagic published");
                                        ctx.Load(oListItem);
                                        ctx.ExecuteQuery();
                                    }
                                }


                            }
                            else
                            {
                                sharepointFile.UndoCheckOut();
                                ctx.ExecuteQuery();

                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        sharepointFile.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    }



                    try
                    {
                        // Libraries with content approval. The status was moved to pending before
                        // editing when it was 0 or 1.
                        if ((EnableModeration) == true)
                        {
                            if (MMain.ReplacePreview == false && IsDocumentDirty == true)
                            {
                                //Preview mode not selected
                                if (MMain.SPRequireVersioning == true && EnableVersioning == true)
                                {
                                    switch (MMain.SPVersioningType)
                                    {
                                        case 0:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MajorCheckIn);

                                            break;
                                        case 1:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.MinorCheckIn);

                                            break;
                                        case 2:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                        default:
                                            sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                            break;
                                    }
                                }
                                else
                                {
                                    sharepointFile.CheckIn("ReplaceMagic check-in", Microsoft.SharePoint.Client.CheckinType.OverwriteCheckIn);

                                }

                                ctx.Load(oListItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate == true)
                                {
                                    oListItem["Editor"] = LastModifiedBy;
                                    oListItem["Modified"] = LastModifiedDate;
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }

                                // With SPKeepContentApproval on, a status other than pending is
                                // written back as a string. For example, an item approved (0)
                                // before editing was set to 2 and is reset to "0" here.
                                if (!(intModerationStatus == 2) && MMain.SPKeepContentApproval == true)
                                {
                                    oListItem["_ModerationStatus"] = intModerationStatus.ToString();
                                    oListItem["_ModerationComments"] = "ReplaceMagic replacement process - ContentApproval set";
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                            else
                            {
                                sharepointFile.UndoCheckOut();
                                ctx.ExecuteQuery();

                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        sharepointFile.UndoCheckOut();
                        ctx.ExecuteQuery();

                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

                    }

                }
                else
                {
                    //Issue with CT and original modified date:

                    try
                    {
                        // Without a check-out by this method, only the captured editor and date
                        // are restored, and only when the document was written. Any failure is
                        // logged with a fixed message about SharePoint roles.
                        if (MMain.ReplacePreview == false)
                        {
                            if (IsDocumentDirty == true)
                            {
                                ctx.Load(oListItem);
                                ctx.ExecuteQuery();

                                if (MMain.SPLastModifiedDate == true)
                                {
                                    oListItem["Editor"] = LastModifiedBy;
                                    oListItem["Modified"] = LastModifiedDate;
                                    oListItem["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
                                    oListItem.Update();
                                    ctx.ExecuteQuery();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        //No check-in done so force original modification date
                        //Not possible so dont do anything
                        MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Problem to change last modification date, check SharePoint roles!", strOwner, "n.a");

                    }
                }



                // Only the per-site context is disposed; MMain.mainCtx stays open for later files.
                ctx.Dispose();
                ctx = null;

                // The result is the IsDocumentDirty field as updateCustom left it.
                returnIsDocumentDirty = IsDocumentDirty;
                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                MMain.ClearThread(gActiveDocument, path);

                string Reason = ex.Message;

                // A 409 response is reported as a checked-out document.
                if (Reason == "The remote server returned an error: (409) Conflict.")
                {
                    Reason = "Document checked-out and cannot be processed. ReplaceMagic might report that changes are done but in AdditionalInfo tab you'll see that document was not processed!";
                }

                // Any message containing "500" is reported as a library that needs check-out. The
                // exception's own message is then not logged.
                if (Reason.Contains("500"))
                {
                    Reason = "Most likely Document Library requires check-out to allow editing of documents. Please check SharePoint settings and adjust ReplaceMagic configuration if needed (Should ReplaceMagic check-out/check-in documents?)!";
                }

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), Reason, strOwner, "n.a");
                returnIsDocumentDirty = false;
            }

        return returnIsDocumentDirty;
        }
        /// <summary>
        /// Runs the configured replacements on one local text file. It optionally backs the file up
        /// and clears its read-only attribute, then reads the whole text and passes it through
        /// updateCustom. It writes the text back only when it changed and preview is off. A read
        /// failure is logged and ends the method; the finally block restores read-only in every
        /// case.
        /// </summary>
        public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InCustom, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
        {
            int NrHyperlinksFile;

            // When every document is backed up, the backup is taken before anything else, even if
            // nothing changes or the read fails.
            if (CreateBackup == true && BackupOnlyChangedDocs == false)
            {
                MMain.BackupDocument(BackupExtension, path);
            }

            // The attribute is cleared up front so the write below can succeed; the finally block
            // sets it back.
            if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
            {
                fileChange.RemoteReadOnly(path);
            }

            NrHyperlinksFile = 0;

            int locHyperlinksCounter2 = 0;
            int replacements = 0;
            string vStatus = "Error: Check permissions";

            //Extensions
            Cynotia.ReplaceMagic.ResultCollections.cResultCollections cCollection = new Cynotia.ReplaceMagic.ResultCollections.cResultCollections();

            string RetUser;

            try
            {
                // Registration in MMain's active list; each exit below calls MMain.ClearThread.
                gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = DateAndTime.Now.ToString();

                MMain.myTSCActiveDocuments.Add(gActiveDocument);

            }
            catch
            {

            }

            NrHyperlinks = 0;
            locHyperlinksCounter = 0;


            string strFileContent = "";




            try
            {
                string document2 = "";
                string document2_fix = "";

                try
                {
                    // Long-path mode reads through AlphaFS; otherwise System.IO reads the whole
                    // file at once.
                    if (MMain.LongPathOpen == true)
                    {
                        document2_fix = FileAlphaFSAlias.ReadAllText(path);
                    }
                    else
                    {
                        document2_fix = System.IO.File.ReadAllText(path);
                    }
                }
                catch (Exception ex)
                {
                    // The return below still passes through the finally block, which restores the
                    // read-only attribute.
                    DocProtected = true;

                    MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");
                    MMain.ClearThread(gActiveDocument, path);
                    return;
                }

                

                document2 = document2_fix;

                NrHyperlinksFile += 1;

                // Counted as processed as soon as the file was read, whether or not anything
                // changes.
                MMain.TextCounter = checked(MMain.TextCounter + 1L);
                MMain.TextSizeCounter = checked(MMain.TextSizeCounter + lngFileSize);

                if (InCustom == true)
                {
                    // Local files record "n.a" as SharePointURL in their result rows.
                    document2 = updateCustom(document2, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, "n.a");

                }

                //Switch for MMain.ReplacePreview - if True do not write changes in document
                if (MMain.ReplacePreview == false)
                {
                    if (IsDocumentDirty == true)
                    {

                        // When only changed documents are backed up, the backup is taken here,
                        // before the write, so it holds the original text.
                        if (CreateBackup == true && BackupOnlyChangedDocs == true)
                        {
                            MMain.BackupDocument(BackupExtension, path);

                        }

                        // Both branches write through AlphaFS, so this write does not depend on
                        // LongPathOpen.
                        if (MMain.LongPathOpen == true)
                        {
                            FileAlphaFSAlias.WriteAllText(path, document2);
                        }
                        else
                        {
                            FileAlphaFSAlias.WriteAllText(path, document2);
                        }

                        if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                        {


                            fileChange.SetReadOnly(path);
                        }
                        // A new cFileWork instance replaces the old one; the finally block below
                        // uses the new instance.
                        fileChange = new cFileWork();

                        // Counts documents actually written.
                        MMain.LoopCounter = checked(MMain.LoopCounter + 1);
                    }

                }

                document2 = null;

                MMain.ClearThread(gActiveDocument, path);
            }
            catch (Exception ex)
            {
                MMain.ClearThread(gActiveDocument, path);

                MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message, strOwner, "n.a");

            }
            finally
            {
                // Read-only is set back also when nothing was written (preview, no change, read error).
                if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly == true)
                {
                    fileChange.SetReadOnly(path);
                }
            }
        }

        /// <summary>
        /// Applies the pairs stored in MMain.C to officeDocument in order, each pair working on the
        /// text left by the previous one, and returns the final text. For each pair that changes
        /// the text, it queues one ArraySearchReplace row, sets IsDocumentDirty and increments
        /// MMain.TextOtherChanges. When no pair changes anything, the input is returned unchanged.
        /// With ContinueReplacements off, it stops after the first pair that changes the text.
        /// </summary>
        public string updateCustom(string officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {
            string ReturnString = officeDocument;
            string result = ReturnString;

            int iCount;
            int Upper;

            var RetString = "";


            // Pairs are read at indexes (1,2), (3,4) and so on; index 0 is never read. For
            // example, Count 5 gives Upper 4, so iCount takes 1 and 3. With Count 0 or 1 the loop
            // does not run.
            Upper = checked(MMain.C.Count - 1);
            for (iCount = 1; iCount <= Upper; iCount = checked(iCount + 2))
            {
                // The current text and one pair are passed along with the match options; the
                // returned string is compared with the current text to detect a change.
                RetString = dh.ReplaceString(ReturnString, Conversions.ToString(MMain.C[iCount]), Conversions.ToString(MMain.C[checked(iCount + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);

                // CompareString with false compares binary, so a change in letter case alone
                // counts as a change.
                if (Operators.CompareString(ReturnString, RetString, false) != 0)
                {
                    try
                    {
                        result = RetString;

                        gArraySearchReplace = new Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace();
                        gArraySearchReplace.OldValue = Conversions.ToString(MMain.C[iCount]);
                        gArraySearchReplace.NewValue = Conversions.ToString(MMain.C[checked(iCount + 1)]);
                        gArraySearchReplace.AdditionalInfo = "";
                        // The row path is built with the current separator, so SharePoint rows use
                        // "/" and local rows a backslash.
                        gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                        gArraySearchReplace.Type = "Custom text change";
                        gArraySearchReplace.SharePointURL = path;

                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                       
                        IsDocumentDirty = true;
                        gArraySearchReplace = null;

                        MMain.TextOtherChanges = checked(MMain.TextOtherChanges + 1);
                    }
                    catch (Exception ex)
                    {
                        // When TryCatchInfo is off, a numbered line is added to
                        // MMain.SearchReplaceProblem. For example: "1. C:\docs\a.txt - Error
                        // (Custom: updateText):" followed by the message and a line break, with
                        // spaces in the path made non-breaking.
                        if (MMain.TryCatchInfo == false)
                        {
                            MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                            MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + slash + strFileName).ToString().Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Custom: updateText):" + ex.Message + "\r\n";
                        }
                    }



                    // With ContinueReplacements off, the loop stops after the first pair that
                    // changes the text, so later pairs are not applied.
                    if (MMain.ContinueReplacements == false)
                    {
                        break;
                    }

                    // Later pairs see the text as changed by this pair.
                    ReturnString = RetString;
                }
            }

        // result holds the text after the last pair that changed it.
        return result;
        }

    }
}
