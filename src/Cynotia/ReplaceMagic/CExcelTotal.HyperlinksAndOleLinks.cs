/*
 * Searches Excel workbooks loaded through Aspose.Cells for the find/replace pairs held in MMain.C,
 * and rewrites hyperlink display texts, hyperlink addresses and the sources of linked OLE objects;
 * getOLELinks only lists linked OLE objects. Each method walks every worksheet and runs the pairs
 * in order against one value, feeding each changed result into the next pair and writing the
 * change back to the workbook object. Changes that are applied are recorded on
 * MMain.myTSCSearchReplace, while getOLELinks puts its list entries on MMain.myTSCOLE. Errors are
 * added to MMain.SearchReplaceProblem unless MMain.TryCatchInfo is set. The methods share the
 * instance fields gArraySearchReplace, gOLE and IsDocumentDirty and several counters, and they
 * change only the in-memory Workbook without saving it.
 */
using Aspose.Cells;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cynotia.ReplaceMagic.GridArrays;
using System.Linq;

using Cynotia.ReplaceMagic.DocuHelpers;

namespace Cynotia.ReplaceMagic
{
    public partial class CExcelTotal
    {
        /// <summary>
        /// Handles two kinds of hyperlink in every worksheet: cell hyperlinks from
        /// sheet.Hyperlinks, then hyperlinks attached to shapes in sheet.Shapes. For each one it
        /// first rewrites the display text, unless MMain.bolHyperlinksOnly is set, and then
        /// rewrites the address. The address change is applied only if MMain.intLinkType accepts
        /// that kind of link. The findWhat and replaceWith arguments are not read here; the pairs
        /// come from MMain.C instead.
        /// </summary>
        public void updateHyperlinks(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // These locals are declared outside the loops, so each keeps its last value until it
            // is assigned again for the next hyperlink or shape.
            string strOld = "";
            string strTextToDisplay = "";
            string Alink = "";
            string AlinkNew = "";
            string AdditionalInfo = "";
            string strSheetName = "";

            // Look in all worksheets
            foreach (Worksheet sheet in officeDocument.Worksheets)
            {
                // The sheet name goes into AdditionalInfo of every record from this sheet, both
                // for cell hyperlinks and for shapes.
                strSheetName = sheet.Name;
                // Look at each hyperlink
                foreach (Hyperlink hyperlink in sheet.Hyperlinks)
                {
                    // Area is the location where the hyperlink is located
                    try
                    {
                        // TRIAL reached, determines which information can be found in the matix report
                        if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                        {
                            // In Trial status only the first three hyperlinks get their cell
                            // position. locExcelPositionsH is a class field, so this count carries
                            // across sheets and across hyperlinks on the same instance.
                            if (locExcelPositionsH < 3)
                            {
                                // Takes the text between the first "(" in Area.ToString() and the
                                // next ")" after it. For example, "X(abc)Y" gives "abc". If there
                                // is no ")" after the "(", IndexOf returns -1, Substring(0, -1)
                                // throws, and the catch below sets "n.a".
                                AdditionalInfo = hyperlink.Area.ToString().Substring(checked(hyperlink.Area.ToString().IndexOf("(") + 1)).Substring(0, hyperlink.Area.ToString().Substring(checked(hyperlink.Area.ToString().IndexOf("(") + 1)).IndexOf(")"));
                                locExcelPositionsH = checked(locExcelPositionsH + 1);
                            }
                            else
                            {
                                // Past the trial limit the record still gets written, but this
                                // notice takes the place of the position text.
                                AdditionalInfo = "TRIAL limit reached, purchase ReplaceMagic";
                            }
                        }
                        // No TRIAL
                        else
                        {
                            AdditionalInfo = hyperlink.Area.ToString().Substring(checked(hyperlink.Area.ToString().IndexOf("(") + 1)).Substring(0, hyperlink.Area.ToString().Substring(checked(hyperlink.Area.ToString().IndexOf("(") + 1)).IndexOf(")"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or parsing the area leaves the placeholder
                        // "n.a" rather than stopping the scan.
                        AdditionalInfo = "n.a";
                    }

                    // With MMain.bolHyperlinksOnly set, display texts stay as they are and only
                    // addresses are processed.
                    if (!MMain.bolHyperlinksOnly)
                    {
                        try
                        {
                            // If the read throws, "n.a" becomes the text that the pairs are
                            // matched against.
                            strOld = hyperlink.TextToDisplay;
                        }
                        catch (Exception ex)
                        {
                            strOld = "n.a";
                        }

                        // From index 1 on, MMain.C holds find/replace pairs: the find text is at
                        // odd index j and the replacement at j+1. With Count 5 the limit is 4, so
                        // j takes 1 and 3 (pairs C[1]/C[2] and C[3]/C[4]) and stops at 5.
                        int NumberOfLocationsToChange = checked(MMain.C.Count - 1);
                        int j = 1;
                        while (j <= NumberOfLocationsToChange)
                        {

                            // Search and replace takes place here
                            strTextToDisplay = dh.ReplaceString(strOld, Conversions.ToString(MMain.C[j]), Conversions.ToString(MMain.C[checked(j + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                            // Text was changed? strTextToDisplay holds new text
                            // Store old and new Hyperlink and queue the info
                            if (Operators.CompareString(strOld, strTextToDisplay, false) != 0)
                            {
                                try
                                {
                                    // The display text is written first, so if this setter throws,
                                    // no record is enqueued. The catch logs the problem instead.
                                    hyperlink.TextToDisplay = strTextToDisplay;
                                    gArraySearchReplace = new ArraySearchReplace()
                                    {
                                        OldValue = strOld,
                                        NewValue = strTextToDisplay,
                                        AdditionalInfo = strSheetName + " : " + AdditionalInfo,
                                        Path = strDirectoryName + slash + strFileName,
                                        Type = "Text to Display",
                                        SharePointURL = path
                                    };
                                    // Records the change for the results grid. Unlike address
                                    // changes, display-text changes do not raise NrHyperlinks or
                                    // MMain.ExcelHyperlinksCounter and ignore MMain.intLinkType.
                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    // Marks the workbook as changed. Nothing in this file saves
                                    // it.
                                    IsDocumentDirty = true;

                                    // Drops this instance's reference to the record once it is on
                                    // the queue.
                                    gArraySearchReplace = null;
                                }
                                catch (Exception ex)
                                {
                                    // With MMain.TryCatchInfo set, the exception is swallowed
                                    // without any log entry.
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                        // Adds a numbered line to the problem log. Spaces in the
                                        // file path become non-breaking spaces (character 160), so
                                        // the path stays as one piece in the log.
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateHyperlink.TextToDispay):" + ex.Message + "\r\n";
                                    }
                                }

                                // When MMain.ContinueReplacements is false, the scan stops after
                                // the first pair that changes this text, and later pairs are not
                                // tried.
                                if (!MMain.ContinueReplacements)
                                {
                                    break;
                                }
                                // This runs even when the write above failed, so later pairs then
                                // work on text the hyperlink does not actually hold.
                                strOld = strTextToDisplay;
                            }
                            // Steps to the next pair; the find and replacement entries move
                            // together two at a time.
                            j = checked(j + 2);
                        }
                    } // End !bolHyperlinksOnly

                    try
                    {
                        // A failed read sets "n.a", and the pairs are then run against that
                        // placeholder like any other address.
                        Alink = hyperlink.Address;
                    }
                    catch (Exception ex)
                    {
                        Alink = "n.a";
                    }

                    // In all Hyperlinks replace old words and phrases with new words and phrases
                    int NumberOfLocationsToChange0 = checked(MMain.C.Count - 1);
                    // Same odd-index pair walk over MMain.C as for the display text, this time
                    // applied to the address.
                    int i = 1;
                    while (i <= NumberOfLocationsToChange0)
                    {

                        // The changed result is kept in AlinkNew, so Alink still holds the earlier
                        // value for the comparison and the OldValue of the record.
                        AlinkNew = dh.ReplaceString(Alink, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[checked(i + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                        // Checks if the word was changed
                        if (Operators.CompareString(Alink, AlinkNew, false) != 0)
                        {
                            try
                            {
                                // Store old and new in GridArray and add it per Hyperlink
                                // Store GridArray in Queue
                                gArraySearchReplace = new ArraySearchReplace();

                                // Check link type
                                switch (AlinkNew.Substring(0, 3).ToLower())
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
                                    // Any address that does not start with "ftp", "mai" or "htt"
                                    // counts as a file link. This type drives the
                                    // MMain.intLinkType filter below.
                                    default:
                                        {
                                            gArraySearchReplace.Type = "File link";
                                            break;
                                        }
                                }

                                // The record is filled in before the filter is checked. When the
                                // filter rejects the link, the record is simply dropped.
                                gArraySearchReplace.OldValue = Alink;
                                gArraySearchReplace.NewValue = AlinkNew;
                                gArraySearchReplace.AdditionalInfo = strSheetName + " : " + AdditionalInfo;
                                gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.SharePointURL = path;

                                // Value 1 applies every change, 2 only file links and 3 everything
                                // except file links. For any other value the address stays
                                // unchanged and nothing is queued.
                                switch (MMain.intLinkType)
                                {
                                    // All links
                                    case 1:
                                        // The address is written before the record is enqueued, so
                                        // a failing setter leaves the queue and the counters
                                        // untouched.
                                        hyperlink.Address = AlinkNew;
                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                        // The instance count and the global MMain count both go up
                                        // once for each pair that changes and is applied. A single
                                        // hyperlink changed by two pairs counts twice.
                                        NrHyperlinks = checked(NrHyperlinks + 1);
                                        MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                        IsDocumentDirty = true;
                                        break;
                                    // Only file links
                                    case 2:
                                        // Only file links pass here, e.g. an address that starts
                                        // with a drive letter or a folder name.
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                        {
                                            hyperlink.Address = AlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                            IsDocumentDirty = true;
                                        }
                                        break;
                                    // All except file links
                                    case 3:
                                        // Mirror of case 2: everything passes except file links.
                                        if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                        {
                                            hyperlink.Address = AlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                            IsDocumentDirty = true;
                                        }
                                        break;
                                }
                                // Drops this instance's reference to the record, whether or not
                                // the record was queued.
                                gArraySearchReplace = null;
                            }
                            catch (Exception ex)
                            {
                                // Same logging rule as for display texts, but this message names
                                // the address update.
                                if (!MMain.TryCatchInfo)
                                {
                                    MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                    MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateHyperlink.Address):" + ex.Message + "\r\n";
                                }
                            }

                            // Stops trying further pairs on this address after its first change
                            // when MMain.ContinueReplacements is false.
                            if (!MMain.ContinueReplacements)
                            {
                                break;
                            }
                            // This runs even when the filter rejected the change or the write
                            // failed, so the next pair is matched against the new text, not the
                            // stored address.
                            Alink = AlinkNew;
                        }
                        i = checked(i + 2);
                    }
                }

                // Get Hyperlinks from objects
                foreach (Aspose.Cells.Drawing.Shape drawingObject in sheet.Shapes)
                {
                    // Shapes without a hyperlink are skipped. The steps below mirror the
                    // cell-hyperlink loop for the shape's own hyperlink.
                    if (drawingObject.Hyperlink != null)
                    {
                        // MMain.bolHyperlinksOnly skips display-text changes for shapes as well.
                        if (!MMain.bolHyperlinksOnly)
                        {
                            try
                            {
                                strOld = drawingObject.Hyperlink.TextToDisplay;
                            }
                            catch (Exception ex)
                            {
                                strOld = "n.a";
                            }

                            // Same odd-index pair walk over MMain.C as for cell hyperlinks.
                            int NumberOfLocationsToChange = checked(MMain.C.Count - 1);
                            int j = 1;
                            while (j <= NumberOfLocationsToChange)
                            {
                                // Search and replace takes place here
                                strTextToDisplay = dh.ReplaceString(strOld, Conversions.ToString(MMain.C[j]), Conversions.ToString(MMain.C[checked(j + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                                // Text was changed? strTextToDisplay holds new text
                                // Store old and new Hyperlink and queue the info
                                if (Operators.CompareString(strOld, strTextToDisplay, false) != 0)
                                {
                                    try
                                    {
                                        // A throwing setter leaves the change unrecorded and goes
                                        // to the log below.
                                        drawingObject.Hyperlink.TextToDisplay = strTextToDisplay;
                                        gArraySearchReplace = new ArraySearchReplace()
                                        {
                                            OldValue = strOld,
                                            NewValue = strTextToDisplay,
                                            AdditionalInfo = strSheetName,
                                            Path = strDirectoryName + slash + strFileName,
                                            Type = "Text to Display",
                                            SharePointURL = path
                                        };
                                        // Display-text changes on shapes are queued without
                                        // touching the hyperlink counters, as with cell
                                        // hyperlinks.
                                        MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                        IsDocumentDirty = true;

                                        gArraySearchReplace = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        if (!MMain.TryCatchInfo)
                                        {
                                            MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                            MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateHyperlink.TextToDispay):" + ex.Message + "\r\n";
                                        }
                                    }

                                    if (!MMain.ContinueReplacements)
                                    {
                                        break;
                                    }
                                    // The pairs chain here the same way, even after a failed
                                    // write.
                                    strOld = strTextToDisplay;
                                }
                                j = checked(j + 2);
                            }
                        } // End !bolHyperlinksOnly

                        try
                        {
                            // A failed read falls back to "n.a", which then passes through the
                            // pairs.
                            Alink = drawingObject.Hyperlink.Address;
                        }
                        catch (Exception ex)
                        {
                            Alink = "n.a";
                        }

                        // In all Hyperlinks replace old words and phrases with new words and phrases
                        int NumberOfLocationsToChange0 = checked(MMain.C.Count - 1);
                        int i = 1;
                        while (i <= NumberOfLocationsToChange0)
                        {

                            // One pair is applied to the current address; Alink keeps the value
                            // from before this step.
                            AlinkNew = dh.ReplaceString(Alink, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[checked(i + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                            // Checks if the word was changed
                            if (Operators.CompareString(Alink, AlinkNew, false) != 0)
                            {
                                try
                                {
                                    // Store old and new in GridArray and add it per Hyperlink
                                    // Store GridArray in Queue
                                    gArraySearchReplace = new ArraySearchReplace();

                                    // Check link type
                                    switch (AlinkNew.Substring(0, 3).ToLower())
                                    {
                                        // The type is classified from the first three lowercased
                                        // characters, exactly as for cell hyperlinks; addresses
                                        // shorter than three characters throw and are logged.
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

                                    gArraySearchReplace.OldValue = Alink;
                                    gArraySearchReplace.NewValue = AlinkNew;
                                    // Shape address records again carry only the sheet name.
                                    gArraySearchReplace.AdditionalInfo = strSheetName;
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.SharePointURL = path;

                                    // The same MMain.intLinkType filter as for cell hyperlinks: 1
                                    // all, 2 file links only, 3 all but file links, any other
                                    // value nothing.
                                    switch (MMain.intLinkType)
                                    {
                                        // All links
                                        case 1:
                                            drawingObject.Hyperlink.Address = AlinkNew;
                                            MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                            NrHyperlinks = checked(NrHyperlinks + 1);
                                            MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                            IsDocumentDirty = true;
                                            break;
                                        // Only file links
                                        case 2:
                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) == 0)
                                            {
                                                drawingObject.Hyperlink.Address = AlinkNew;
                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                NrHyperlinks = checked(NrHyperlinks + 1);
                                                MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                                IsDocumentDirty = true;
                                            }
                                            break;
                                        // All except file links
                                        case 3:
                                            if (Operators.CompareString(gArraySearchReplace.Type, "File link", false) != 0)
                                            {
                                                drawingObject.Hyperlink.Address = AlinkNew;
                                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                                NrHyperlinks = checked(NrHyperlinks + 1);
                                                MMain.ExcelHyperlinksCounter = checked(MMain.ExcelHyperlinksCounter + 1);
                                                IsDocumentDirty = true;
                                            }
                                            break;
                                    }
                                    gArraySearchReplace = null;
                                }
                                catch (Exception ex)
                                {
                                    // The error text matches the one used for cell hyperlink
                                    // addresses, so the log does not show whether the failing link
                                    // was on a shape.
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateHyperlink.Address):" + ex.Message + "\r\n";
                                    }
                                }

                                // Stops this shape's pair loop after the first change when
                                // MMain.ContinueReplacements is false.
                                if (!MMain.ContinueReplacements)
                                {
                                    break;
                                }
                                // The next pair works on the new text even if the filter did not
                                // apply it.
                                Alink = AlinkNew;
                            }
                            i = checked(i + 2);
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Lists every linked OLE object of every worksheet without changing anything. Each one
        /// becomes an ArrayOLEObjects entry on MMain.myTSCOLE and may also be added to the
        /// migration database. Embedded, unlinked objects are skipped.
        /// </summary>
        public void getOLELinks(Workbook officeDocument, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
        {
            // Both values are declared outside the loops. If a later read fails, the value left
            // over from the previous linked object is reported instead.
            string strObjectSourceFullName = "";
            string Pos = "";

            // Collects name of the OLE-object and the position of the object
            foreach (Worksheet WS in officeDocument.Worksheets)
            {
                // Each entry records the name of the sheet it was found on.
                string strWSName = WS.Name;

                foreach (Aspose.Cells.Drawing.OleObject FoundOLEObject in WS.OleObjects)
                {
                    // Only if it's a Link
                    if (FoundOLEObject.IsLink)
                    {
                        // A fresh entry is built for each linked object, held in the shared gOLE
                        // field until it is enqueued.
                        gOLE = new ArrayOLEObjects();

                        try
                        {
                            // A null source becomes "n.a" so the link check and the report have a
                            // string. If the read throws, the previous object's source stays.
                            strObjectSourceFullName = FoundOLEObject.ObjectSourceFullName;
                            if (strObjectSourceFullName == null)
                            {
                                strObjectSourceFullName = "n.a";
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // check link if not broken
                        if (MMain.CheckBrokenLinks)
                        {
                            // In Trial status only ten links are checked. locOLECounter is a class
                            // field, so the count spans all sheets.
                            if (Operators.CompareString(MMain.LStatus, "Trial", false) == 0)
                            {
                                if (locOLECounter < 10)
                                {
                                    // MMain.CheckLinks returns the status text that is stored on
                                    // the entry, judged from the source, the folder of the
                                    // workbook and the path separator.
                                    gOLE.OLEObjectExists = MMain.CheckLinks(strObjectSourceFullName, strDirectoryName, slash);
                                    try
                                    {
                                        // A status starting with "Broken link" raises the
                                        // instance's broken-link count. If the status is null,
                                        // StartsWith throws and the catch counts it as broken too.
                                        if (gOLE.OLEObjectExists.StartsWith("Broken link"))
                                        {
                                            NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A null or otherwise failing status also raises the
                                        // broken-link count.
                                        ProjectData.SetProjectError(ex);
                                        NrBrokenLinksCounter = checked(NrBrokenLinksCounter + 1);
                                        ProjectData.ClearProjectError();
                                    }
                                    locOLECounter = checked(locOLECounter + 1);
                                }
                                else
                                {
                                    // Past the trial limit the status is this notice instead of a
                                    // check result.
                                    gOLE.OLEObjectExists = "TRIAL limit reached, purchase ReplaceMagic";
                                }
                            }
                            else
                            {
                                // Outside Trial status every linked object is checked, with the
                                // same counting rules.
                                gOLE.OLEObjectExists = MMain.CheckLinks(strObjectSourceFullName, strDirectoryName, slash);
                                try
                                {
                                    if (gOLE.OLEObjectExists.StartsWith("Broken link"))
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
                        {
                            // With MMain.CheckBrokenLinks off, the entry is marked as unchecked.
                            gOLE.OLEObjectExists = "No check";
                        }


                        try
                        {
                            // The position is given as the four anchor values of the object. If
                            // any read throws, Pos keeps the previous object's text.
                            Pos = "UpperLeftRow:" + FoundOLEObject.UpperLeftRow.ToString() + ", UpperLeftColumn:" + FoundOLEObject.UpperLeftColumn.ToString() + ", LowerRightRow:" + FoundOLEObject.LowerRightRow.ToString() + ", LowerRightColumn:" + FoundOLEObject.LowerRightColumn.ToString();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // The source that is stored is the "n.a" fallback when the object reported
                        // null.
                        gOLE.OLEObject = strObjectSourceFullName;
                        gOLE.OLEObjectPosition = Pos;
                        gOLE.Worksheet = strWSName;
                        gOLE.Filename = strFileName;
                        gOLE.Folder = strDirectoryName;
                        gOLE.Extension = strExtension;
                        gOLE.LastModificationDate = strLastModificationDate;
                        gOLE.LastAccessDate = strLastAccessedDate;
                        gOLE.Owner = strOwner;
                        gOLE.SharePointURL = path;

                        try
                        {
                            // A failing enqueue is swallowed; the counters below still go up for
                            // this object.
                            MMain.myTSCOLE.Enqueue(gOLE);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // Insert into OLE DB
                        if (MMain.PrepareForMigration)
                        {
                            try
                            {
                                // In migration mode the link is also stored through
                                // DBWork.InsertLink under "OLE". The key is MMain.sha_1 of the
                                // workbook's full path, so all links of one file share it.
                                DBWork.InsertLink("OLE", Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), strObjectSourceFullName, true);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }

                        // Both counters go up once per linked object found, whether or not the
                        // check or the enqueue worked.
                        NrOLE = checked(NrOLE + 1);
                        MMain.ExcelOLECounter = checked(MMain.ExcelOLECounter + 1);

                        // Drops this instance's reference to the entry once it is queued.
                        gOLE = null;

                    }
                }
            }
        }


        /// <summary>
        /// Rewrites the source path of every linked OLE object by running the MMain.C pairs over it
        /// and logs each change as an "OLE Object" record. The findWhat and replaceWith arguments
        /// are not read; the pairs come from MMain.C.
        /// </summary>
        public void updateOLELinks(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string regexPatern = "", string path = "n.a")
        {
            // Declared outside the loops, so a failed read for one object leaves the values of the
            // previous object in place.
            string strObjectSourceFullName = "";
            string strOLEObjectPosition = "";
            string strOld = "";
            string strWorksheetName = "";

            // Collects name of the OLE-object and the position of the object
            foreach (Worksheet worksheet in officeDocument.Worksheets)
            {
                // The sheet name and the object position together form the AdditionalInfo of each
                // record.
                strWorksheetName = worksheet.Name;
                foreach (Aspose.Cells.Drawing.OleObject FoundOLEObject in worksheet.OleObjects)
                {
                    // Only if it's a Link
                    if (FoundOLEObject.IsLink)
                    {
                        try
                        {
                            // The position is built before any change and uses the same format as
                            // getOLELinks.
                            strOLEObjectPosition = "UpperLeftRow:" + FoundOLEObject.UpperLeftRow.ToString() + ", UpperLeftColumn:" + FoundOLEObject.UpperLeftColumn.ToString() + ", LowerRightRow:" + FoundOLEObject.LowerRightRow.ToString() + ", LowerRightColumn:" + FoundOLEObject.LowerRightColumn.ToString();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        try
                        {
                            // If this read throws, the pairs run against the previous object's
                            // source, or against the initial empty string for the first object.
                            strObjectSourceFullName = FoundOLEObject.ObjectSourceFullName;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // In all OLE objects replace old words and phrases with new words and phrases
                        int NumberOfLocationsToChange = checked(MMain.C.Count - 1);
                        // Same odd-index pair walk over MMain.C: C[i] is found and replaced by
                        // C[i+1], for i = 1, 3, 5 … up to Count - 1.
                        int i = 1;
                        while (i <= NumberOfLocationsToChange)
                        {

                            // Despite its name, strOld receives the replaced text here, while
                            // strObjectSourceFullName still holds the text from before this pair.
                            strOld = dh.ReplaceString(strObjectSourceFullName, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[checked(i + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, regexPatern);

                            // Checks if the word was changed
                            if (Operators.CompareString(strObjectSourceFullName, strOld, false) != 0)
                            {
                                try
                                {
                                    //Store old and new in GridArray and add it per Hyperlink
                                    //Store GridArray in Queue
                                    FoundOLEObject.ObjectSourceFullName = strOld;
                                    // The source is written before this record is created, so if
                                    // that write throws, nothing is queued and the catch logs it.
                                    gArraySearchReplace = new ArraySearchReplace();

                                    gArraySearchReplace.OldValue = strObjectSourceFullName;
                                    gArraySearchReplace.NewValue = strOld;
                                    // For example, sheet "Data" with the object's position string
                                    // gives "Data:UpperLeftRow:…". There is no space after the
                                    // colon, unlike the hyperlink records.
                                    gArraySearchReplace.AdditionalInfo = strWorksheetName + ":" + strOLEObjectPosition;
                                    gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
                                    gArraySearchReplace.Type = "OLE Object";
                                    gArraySearchReplace.SharePointURL = path;

                                    MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

                                    IsDocumentDirty = true;

                                    // Here the counters go up once for each changing pair, so one
                                    // object changed by two pairs counts twice.
                                    NrOLE = checked(NrOLE + 1);
                                    MMain.ExcelOLECounter = checked(MMain.ExcelOLECounter + 1);
                                    gArraySearchReplace = null;
                                }
                                catch (Exception ex)
                                {
                                    if (!MMain.TryCatchInfo)
                                    {
                                        MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
                                        MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateOLEObject):" + ex.Message + "\r\n";
                                    }
                                }

                                // Stops the pair loop for this object after its first change when
                                // MMain.ContinueReplacements is false.
                                if (!MMain.ContinueReplacements)
                                {
                                    break;
                                }
                                // The next pair is matched against the new text, even if the write
                                // above failed.
                                strObjectSourceFullName = strOld;
                            }
                            i = checked(i + 2);
                        }
                    }
                }
            }
        }
    }
}
