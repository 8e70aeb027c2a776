/*
 * Reads and rewrites the external references of an Aspose.Cells workbook. Workbook external links
 * and database data connections are reported as link-source records, and pivot tables as pivot
 * records; each value is also run through the find/replace pairs in MMain.C. Each getter builds
 * its record in the field gLinkSources or gPivotTables and fills it with the file metadata passed
 * in, then enqueues it on a queue in MMain, optionally inserts a migration row through
 * DBWork.InsertLink, bumps the counters and clears the field. updateLinkSources writes changed
 * values back into the workbook, logs each change on MMain.myTSCSearchReplace and sets
 * IsDocumentDirty, leaving saving to the caller.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Aspose.Cells;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.DocuHelpers;
using Cynotia.ReplaceMagic.GridArrays;

namespace Cynotia.ReplaceMagic
{
    public partial class CExcelTotal
    {
        /// <summary>
        /// Reports links in two passes: first the workbook's ExternalLinks, then the
        /// DataConnections that are DBConnection instances. OfType skips any other connection kind,
        /// so those produce no record.
        /// </summary>
        public void getLinkSources(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {

            // These locals live across loop iterations, so each is reset to "" when its getter
            // throws. That way a failed read never carries over the previous connection's value.
            string locLinkSourceName = "";
            string locLinkSourceConnectionInfo = "";
            string locLinkSourceSourceFile = "";
            string locLinkSourcesCommand = "";

            // With no external links loopTo is -1 and the loop body never runs.
            int loopTo = officeDocument.Worksheets.ExternalLinks.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                gLinkSources = new ArrayLinkSources();
                // DataSource (strValue) is what gets link-checked and stored for migration, while
                // OriginalDataSource (strOrgValue) is what the report shows as ConnectionInfo.
                string strValue = officeDocument.Worksheets.ExternalLinks[i].DataSource;
                string strOrgValue = officeDocument.Worksheets.ExternalLinks[i].OriginalDataSource;
                // The "http" prefix also matches "https", so any web address gets its backslashes
                // turned into forward slashes before being reported.
                if (strOrgValue.StartsWith("http"))
                {
                    // SharePoint links contain back slashes but header and footer images are forward links
                    // to please link checker in case of SP we need to change it to "/"
                    strOrgValue = strOrgValue.Replace(@"\", "/");
                }

                gLinkSources.ConnectionInfo = strOrgValue;
                // Gives three outcomes: a real check, a trial-limit message, or "No check" when
                // checking is switched off.
                if (MMain.CheckBrokenLinks == true)
                {
                    if (MMain.LStatus == "Trial")
                    {
                        // locLinkSourceCounter is not reset in this method, so the trial cap of 10
                        // checks counts across every call on this instance. For example, the
                        // eleventh link gets the limit message instead of a check.
                        if (locLinkSourceCounter < 10)
                        {
                            gLinkSources.LinkExists = MMain.CheckLinks(strValue, strDirectoryName, this.slash);
                            // If CheckLinks returns null, StartsWith throws, and the catch counts
                            // the link as broken as well.
                            try
                            {
                                if (gLinkSources.LinkExists.StartsWith("Broken link"))
                                    NrBrokenLinksCounter += 1;
                            }
                            catch
                            {
                                NrBrokenLinksCounter += 1;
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
                        // Outside trial mode every link is checked, with the same broken-link
                        // counting as the trial branch.
                        gLinkSources.LinkExists = MMain.CheckLinks(strValue, strDirectoryName, this.slash);
                        try
                        {
                            if (gLinkSources.LinkExists.StartsWith("Broken link"))
                                NrBrokenLinksCounter += 1;
                        }
                        catch (Exception ex)
                        {
                            NrBrokenLinksCounter += 1;
                        }
                    }
                }
                else
                {
                    gLinkSources.LinkExists = "No check";
                }

                // External links carry no source file, command or name, so placeholders are used
                // and Name is left unset.
                gLinkSources.SourceFile = "n.a";
                gLinkSources.Command = "n.a";
                gLinkSources.Filename = strFileName;
                gLinkSources.Folder = strDirectoryName;
                gLinkSources.Extension = strExtension;
                gLinkSources.LastModificationDate = strLastModificationDate;
                gLinkSources.LastAccessDate = strLastAccessedDate;
                gLinkSources.Owner = strOwner;
                gLinkSources.SharePointURL = path;
                // An exception from Enqueue is swallowed, so that record is dropped but the loop
                // goes on.
                try
                {
                    MMain.myTSCLinkSources.Enqueue(gLinkSources);
                }     // you can do it threadsafe here
                catch (Exception ex)
                {
                }

                if (MMain.PrepareForMigration)
                {
                    try
                    {
                        // The migration row is keyed by the sha_1 of folder + slash + filename and
                        // stores DataSource, not the slash-normalised original value.
                        DBWork.InsertLink("LNK", Conversions.ToString(MMain.sha_1(strDirectoryName + this.slash + strFileName)), strValue, true);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // NrLinkSources counts for this instance and MMain.ExcelLinkSourcesCounter counts
                // globally. Both grow even when enqueueing failed.
                NrLinkSources += 1;
                MMain.ExcelLinkSourcesCounter += 1;
                // Clears the shared field so the next iteration starts from a fresh record.
                gLinkSources = null;
            }

            // An exception here ends the connection pass silently. Records already enqueued stay
            // queued.
            try
            {
                var dConnections = officeDocument.DataConnections;
                foreach (Aspose.Cells.ExternalConnections.DBConnection conn in dConnections.OfType<Aspose.Cells.ExternalConnections.DBConnection>())
                {
                    gLinkSources = new ArrayLinkSources();
                    // Each property is read in its own try, so a failing property blanks only that
                    // field and the record is still produced.
                    try
                    {
                        locLinkSourceName = conn.Name;
                    }
                    catch (Exception ex)
                    {
                        locLinkSourceName = "";
                    }

                    try
                    {
                        locLinkSourceConnectionInfo = conn.ConnectionInfo;
                    }
                    catch (Exception ex)
                    {
                        locLinkSourceConnectionInfo = "";
                    }

                    try
                    {
                        locLinkSourceSourceFile = conn.SourceFile;
                    }
                    catch (Exception ex)
                    {
                        locLinkSourceSourceFile = "";
                    }

                    try
                    {
                        locLinkSourcesCommand = conn.Command;
                    }
                    catch (Exception ex)
                    {
                        locLinkSourcesCommand = "";
                    }

                    // Unlike external-link records, connection records carry a Name, a SourceFile
                    // and a Command.
                    gLinkSources.Name = locLinkSourceName;
                    gLinkSources.ConnectionInfo = locLinkSourceConnectionInfo;
                    gLinkSources.SourceFile = locLinkSourceSourceFile;
                    gLinkSources.Command = locLinkSourcesCommand;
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
                    }     // you can do it threadsafe here
                    catch (Exception ex)
                    {
                    }

                    if (MMain.PrepareForMigration)
                    {
                        try
                        {
                            // For connections the migration row stores the SourceFile value rather
                            // than the connection string.
                            DBWork.InsertLink("LNK", Conversions.ToString(MMain.sha_1(strDirectoryName + this.slash + strFileName)), locLinkSourceSourceFile, true);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    NrLinkSources += 1;
                    MMain.ExcelLinkSourcesCounter += 1;
                    gLinkSources = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the pair list MMain.C to each external link's OriginalDataSource and to each
        /// DBConnection's ConnectionInfo, SourceFile and Command, in that order. Each value is
        /// chained through the pairs independently.
        /// </summary>
        public void updateLinkSources(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {

            string locNewValue = "";
            string locValue = "";

            // This try covers only the external-link pass. If it aborts, the connection pass below
            // still runs.
            try
            {
                int loopTo = officeDocument.Worksheets.ExternalLinks.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    locValue = officeDocument.Worksheets.ExternalLinks[i].OriginalDataSource;

                    int loopTo1 = MMain.C.Count - 1;
                    // MMain.C holds find/replace pairs starting at index 1: C[ii] is the search
                    // text and C[ii+1] the replacement. For example, Count 5 gives loopTo 4, so ii
                    // is 1 and 3 and the pairs are (1,2) and (3,4).
                    for (int ii = 1; ii <= loopTo1; ii += 2)
                    {
                        locNewValue = this.dh.ReplaceString(locValue, Conversions.ToString(MMain.C[ii]), Conversions.ToString(MMain.C[ii + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        // The comparison is case-sensitive, so a change in letter case alone
                        // counts as a replacement.
                        if (string.Compare(locValue, locNewValue, false) != 0)
                        {
                            try
                            {
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = locValue;
                                // When the limit flag is on and the result is over 235 characters,
                                // the workbook is left unchanged. A record with an explanatory
                                // message is still logged and the document is still marked dirty.
                                // For example, a 240-character result is not written.
                                if (MMain.SkipFileLinkChangeLonger255 & locNewValue.Length > 235)
                                {
                                    gArraySearchReplace.NewValue = "Limit of 235 characters reached, no changes done to avoid document corruption!";
                                }
                                else
                                {
                                    officeDocument.Worksheets.ExternalLinks[i].OriginalDataSource = locNewValue;
                                    gArraySearchReplace.NewValue = locNewValue;
                                }
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + this.slash + strFileName;
                                gArraySearchReplace.Type = "Link Source";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                NrLinkSources += 1;
                                MMain.ExcelLinkSourcesCounter += 1;
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                // Only when TryCatchInfo is false is the failure appended as a
                                // numbered line to SearchReplaceProblem. Spaces in the path are
                                // shown as non-breaking spaces (character 160).
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem += MMain.SearchReplaceProblemCounter + ". " + ((strDirectoryName + this.slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160)))) + " - Error (Excel: updateLinkSource.ExternalLinks):" + ex.Message + "\r\n";
                                }
                            }
                            // With ContinueReplacements off, only the first pair that changes this
                            // value is applied and the rest are skipped. The loop stops even if
                            // writing that change failed.
                            if (MMain.ContinueReplacements == false)
                                break;
                            // for next round who's the latest
                            locValue = locNewValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // The connection collection is fetched outside the try, so an exception here leaves
            // the method instead of being swallowed.
            var dConnections = officeDocument.DataConnections;
            try
            {
                foreach (Aspose.Cells.ExternalConnections.DBConnection conn in dConnections.OfType<Aspose.Cells.ExternalConnections.DBConnection>())
                {
                    // If reading ConnectionInfo throws, the pairs run against an empty string
                    // instead.
                    try
                    {
                        locValue = conn.ConnectionInfo;
                    }
                    catch (Exception ex)
                    {
                        locValue = "";
                        locNewValue = "";
                    }

                    int loopTo2 = MMain.C.Count - 1;
                    // Replacements cascade: after a change, locValue becomes the new text, so a
                    // later pair sees earlier results. For example, pairs A→B then B→C turn A into
                    // C.
                    for (int ii = 1; ii <= loopTo2; ii += 2)
                    {
                        locNewValue = this.dh.ReplaceString(locValue, Conversions.ToString(MMain.C[ii]), Conversions.ToString(MMain.C[ii + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (string.Compare(locValue, locNewValue, false) != 0)
                        {
                            try
                            {
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = locValue;
                                // The connection string is written back without the 235-character
                                // check that link and source-file values get.
                                conn.ConnectionInfo = locNewValue;
                                gArraySearchReplace.NewValue = locNewValue;
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + this.slash + strFileName;
                                gArraySearchReplace.Type = "DB Connection Info";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                NrLinkSources += 1;
                                MMain.ExcelLinkSourcesCounter += 1;
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem += MMain.SearchReplaceProblemCounter + ". " + ((strDirectoryName + this.slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160)))) + " - Error (Excel: updateLinkSource.ExternalConnection):" + ex.Message + "\r\n";
                                }
                            }
                            if (MMain.ContinueReplacements == false)
                                break;
                            // for next round
                            locValue = locNewValue;
                        }
                    }

                    try
                    {
                        // SourceFile gets its own chain starting from its current value,
                        // independent of what happened to ConnectionInfo.
                        locValue = conn.SourceFile;
                    }
                    catch (Exception ex)
                    {
                        locValue = "";
                        locNewValue = "";
                    }

                    int loopTo3 = MMain.C.Count - 1;
                    for (int ii = 1; ii <= loopTo3; ii += 2)
                    {
                        locNewValue = this.dh.ReplaceString(locValue, Conversions.ToString(MMain.C[ii]), Conversions.ToString(MMain.C[ii + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (string.Compare(locValue, locNewValue, false) != 0)
                        {
                            try
                            {
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = locValue;
                                // The same 235-character guard as for external links applies. A
                                // skipped write still advances locValue, so later pairs work on
                                // the unwritten text.
                                if (MMain.SkipFileLinkChangeLonger255 & locNewValue.Length > 235)
                                {
                                    gArraySearchReplace.NewValue = "Limit of 235 characters reached, no changes done to avoid document corruption!";
                                }
                                else
                                {
                                    conn.SourceFile = locNewValue;
                                    gArraySearchReplace.NewValue = locNewValue;
                                }

                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + this.slash + strFileName;
                                gArraySearchReplace.Type = "Source File";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                NrLinkSources += 1;
                                MMain.ExcelLinkSourcesCounter += 1;
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem += MMain.SearchReplaceProblemCounter + ". " + ((strDirectoryName + this.slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160)))) + " - Error (Excel: updateLinkSource.ExternalConnection):" + ex.Message + "\r\n";
                                }
                            }
                            if (MMain.ContinueReplacements == false)
                                break;
                            // for next round
                            locValue = locNewValue;
                        }
                    }

                    try
                    {
                        // Command is the last property processed, with its own chain and no length
                        // guard.
                        locValue = conn.Command;
                    }
                    catch (Exception ex)
                    {
                        locValue = "";
                        locNewValue = "";
                    }

                    int loopTo4 = MMain.C.Count - 1;
                    for (int ii = 1; ii <= loopTo4; ii += 2)
                    {
                        locNewValue = this.dh.ReplaceString(locValue, Conversions.ToString(MMain.C[ii]), Conversions.ToString(MMain.C[ii + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        if (string.Compare(locValue, locNewValue, false) != 0)
                        {
                            try
                            {
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue = locValue;
                                conn.Command = locNewValue;
                                gArraySearchReplace.NewValue = locNewValue;
                                gArraySearchReplace.AdditionalInfo = "n.a";
                                gArraySearchReplace.Path = strDirectoryName + this.slash + strFileName;
                                gArraySearchReplace.Type = "Command";
                                gArraySearchReplace.SharePointURL = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                NrLinkSources += 1;
                                MMain.ExcelLinkSourcesCounter += 1;
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                if (MMain.TryCatchInfo == false)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    MMain.SearchReplaceProblem += MMain.SearchReplaceProblemCounter + ". " + ((strDirectoryName + this.slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160)))) + " - Error (Excel: updateLinkSource.ExternalConnection):" + ex.Message + "\r\n";
                                }
                            }
                            if (MMain.ContinueReplacements == false)
                                break;
                            // for next round
                            locValue = locNewValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Walks every worksheet and every pivot table on it, emitting one record per table with
        /// its worksheet name and the first entry of its DataSource.
        /// </summary>
        public void getPivotTables(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {

            string locPivotTableName = "";
            string locPivotTablesSource = "";
            string locWorksheet = "";
            foreach (Aspose.Cells.Worksheet myW in officeDocument.Worksheets)
            {
                locWorksheet = myW.Name;
                var locpivotTables = myW.PivotTables;
                foreach (Aspose.Cells.Pivot.PivotTable pivotTable in locpivotTables)
                {
                    gPivotTables = new ArrayPivotTables();
                    try
                    {
                        // locPivotTableName is not reset when this read throws. A failed read
                        // therefore keeps the previous table's name, or "" for the first table.
                        locPivotTableName = pivotTable.Name;
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        // A null DataSource yields "n.a" and an exception yields "n/a", so the two
                        // cases stay distinguishable in the report.
                        if (pivotTable.DataSource != null)
                        {
                            locPivotTablesSource = pivotTable.DataSource[0];
                        }
                        else
                        {
                            locPivotTablesSource = "n.a";
                        }
                    }
                    catch (Exception ex)
                    {
                        locPivotTablesSource = "n/a";
                    }

                    gPivotTables.Name = locPivotTableName;
                    gPivotTables.SourceFile = locPivotTablesSource;
                    gPivotTables.Worksheet = locWorksheet;
                    gPivotTables.Filename = strFileName;
                    gPivotTables.Folder = strDirectoryName;
                    gPivotTables.Extension = strExtension;
                    gPivotTables.LastModificationDate = strLastModificationDate;
                    gPivotTables.LastAccessDate = strLastAccessedDate;
                    gPivotTables.Owner = strOwner;
                    gPivotTables.SharePointURL = path;
                    try
                    {
                        // An exception from Enqueue is swallowed, so that pivot record is dropped
                        // while counting continues.
                        MMain.myTSCPivotTables.Enqueue(gPivotTables);
                    }     // you can do it threadsafe here
                    catch (Exception ex)
                    {
                    }

                    if (MMain.PrepareForMigration)
                    {
                        try
                        {
                            // The migration row uses type "PVT" and the same path hash as link
                            // rows, and it stores the pivot source, including placeholder values.
                            DBWork.InsertLink("PVT", Conversions.ToString(MMain.sha_1(strDirectoryName + this.slash + strFileName)), locPivotTablesSource, true);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Counts every pivot table seen, both for this instance and globally, whether
                    // or not it was enqueued.
                    NrPivotTables += 1;
                    MMain.ExcelPivotCounter += 1;
                    gPivotTables = null;
                }
            }
        }
    }
}
