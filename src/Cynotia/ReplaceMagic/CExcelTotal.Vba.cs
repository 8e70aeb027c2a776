/*
 * Applies the program's find/replace pairs to the source code of every VBA module in an
 * Aspose.Cells workbook, and builds the helper objects a CExcelTotal works with. Each module's
 * code passes through the pairs in order, and each pair acts on the output of the previous one.
 * Every change is written back to the module and queued as an ArraySearchReplace record in
 * MMain.myTSCSearchReplace. It also marks the document dirty and raises MMain.ExcelOtherChanges.
 */
using System;
using Cynotia.ReplaceMagic.GridArrays;
using Cynotia.ReplaceMagic.DocuHelpers;
using Microsoft.VisualBasic;
using Aspose.Cells;

namespace Cynotia.ReplaceMagic
{
    public partial class CExcelTotal
    {
        public void updateVBA(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith,
            bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
        {
            string strOld = "";
            string strNew = "";

            // Workbooks without a VBA project are left untouched.
            if (officeDocument.VbaProject != null)
            {
                // Step 1: VBA codes
                foreach (Aspose.Cells.Vba.VbaModule Objmodule in officeDocument.VbaProject.Modules)
                {
                    strOld = Objmodule.Codes;
                    // MMain.C holds find/replace pairs at odd/even positions from index 1. With C
                    // = [x, "a", "b", "b", "c"], the loop runs i = 1 and then i = 3, turning a
                    // into b and then b into c. Index 0 is never read.
                    for (int i = 1; i <= MMain.C.Count - 1; i += 2)
                    {
                        strNew = dh.ReplaceString(strOld, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[i]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
                        // Ordinal comparison treats any character-level difference, including
                        // case, as a change. An unchanged string skips both the write and the
                        // record.
                        if (String.CompareOrdinal(strOld, strNew) != 0)
                        {
                            try
                            {
                                Objmodule.Codes = strNew;

                                // A fresh record is built for each change, so a queued entry is
                                // never reused for a later one. The field is nulled once the
                                // record is enqueued.
                                gArraySearchReplace = new ArraySearchReplace();
                                gArraySearchReplace.OldValue              = strOld;
                                gArraySearchReplace.NewValue              = strNew;
                                gArraySearchReplace.AdditionalInfo        = "n.a";
                                gArraySearchReplace.Path                  = strDirectoryName + slash + strFileName;
                                gArraySearchReplace.Type                  = "VBA";
                                gArraySearchReplace.SharePointURL         = path;
                                MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
                                IsDocumentDirty = true;
                                gArraySearchReplace = null;
                                MMain.ExcelOtherChanges += 1;

                            }
                            catch (Exception ex)
                            {
                                if (!MMain.TryCatchInfo)
                                {
                                    MMain.SearchReplaceProblemCounter += 1;
                                    // Spaces in the path become non-breaking spaces (character
                                    // 160) in the numbered problem line. Nothing is logged when
                                    // MMain.TryCatchInfo is set.
                                    MMain.SearchReplaceProblem += MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Strings.Chr(160).ToString()) + " - Error (Excel: updateVBA):" + ex.Message + "\r\n";
                                }
                            }
                            // Clearing MMain.ContinueReplacements stops the remaining pairs for
                            // this module only. The foreach still moves on to the next module.
                            if (!MMain.ContinueReplacements) break;
                            // Later pairs work on the replaced text, so a pair can match text that
                            // an earlier pair produced.
                            strOld = strNew;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the helpers shared across the partial class. updateVBA relies on dh for the
        /// actual string replacement.
        /// </summary>
        public CExcelTotal()
        {
            this.dh = new ReplacementFactory();
            this.DBWork = new cDBWork();
            this.fileChange = new cFileWork();
            this.gArrayFindDocuments = new ArrayFindDocuments();
            this.gArraySearchReplace = new ArraySearchReplace();
            this.gOLE = new ArrayOLEObjects();
            this.gLinkSources = new ArrayLinkSources();
            this.gPivotTables = new ArrayPivotTables();
            this.gActiveDocument = new ArrayActiveDocuments();
            this.m_DocAttributes = new CFileAttributes();
        }

    }
}
