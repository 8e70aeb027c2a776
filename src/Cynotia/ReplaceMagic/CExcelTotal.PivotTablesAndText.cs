/*
 * Rewrites text stored in an Aspose.Cells workbook outside formulas: pivot table names and data
 * source ranges, the left, middle and right sections of each sheet's header and footer, cell
 * comments, and plain cell values. Every method walks all worksheets. For each piece of text it
 * reads MMain.C two items at a time from position 1 and passes the current text, each pair and the
 * match options to this.dh.ReplaceString, and each differing result becomes the input for the next
 * pair. A differing result is written back, queued to MMain.myTSCSearchReplace as a
 * GridArrays.ArraySearchReplace whose Path is strDirectoryName + this.slash + strFileName, and
 * sets IsDocumentDirty. Write failures are appended to MMain.SearchReplaceProblem unless
 * MMain.TryCatchInfo is set, and MMain.ContinueReplacements decides whether later pairs are tried
 * after the first change.
 */
using Aspose.Cells;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace Cynotia.ReplaceMagic
{
	public partial class CExcelTotal
	{
		/// <summary>
		/// Renames pivot tables and rewrites the ranges of their data source by applying every
		/// pair in MMain.C. Each successful change is queued to MMain.myTSCSearchReplace and marks
		/// the document dirty.
		/// </summary>
		public void updatePivotTables(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			Aspose.Cells.Pivot.PivotTableCollection pivotTables;
			foreach (Worksheet worksheets in officeDocument.Worksheets)
			{
				string name = worksheets.Name;
				pivotTables = worksheets.PivotTables;
				// Each pivot table is handled in two independent phases, first its name and then
				// its data source, each with its own full pass over the pairs.
				foreach (Aspose.Cells.Pivot.PivotTable pivotTable in pivotTables)
				{
					string pivotName;
					// A failure while reading the name does not abort the table; the text "n.a" is
					// used in its place.
					try
					{
						pivotName = pivotTable.Name;
					}
					catch (Exception exception)
					{
						ProjectData.SetProjectError(exception);
						pivotName = "n.a";
						ProjectData.ClearProjectError();
					}
					// Pairs are read at positions index and index + 1, with index starting at 1
					// and stepping by 2; stopping at Count - 1 keeps index + 1 within Count. With
					// Count 4 the loop runs for index 1 and 3, reading (1,2) and (3,4); with Count
					// 5 the fifth item has no partner and is never read; with Count 0 or 1 the
					// loop body does not run.
					int lastNameIndex = checked(MMain.C.Count - 1);
					int nameIndex = 1;
					while (nameIndex <= lastNameIndex)
					{
						string newPivotName = this.dh.ReplaceString(pivotName, Conversions.ToString(MMain.C[nameIndex]), Conversions.ToString(MMain.C[checked(nameIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
						// Passing false to CompareString gives a binary, case-sensitive
						// comparison, so a result that differs only in letter case still counts as
						// a change and is written.
						if (Operators.CompareString(pivotName, newPivotName, false) != 0)
						{
							try
							{
								// The name is assigned before the record is built, so if the
								// assignment throws, nothing is queued and IsDocumentDirty is not
								// set by this pair.
								pivotTable.Name = newPivotName;
								this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
								this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
								this.gArraySearchReplace.OldValue = pivotName;
								this.gArraySearchReplace.NewValue = newPivotName;
								this.gArraySearchReplace.AdditionalInfo = "n.a";
								this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
								this.gArraySearchReplace.Type = "Pivot Name";
								this.gArraySearchReplace.SharePointURL = path;
								// Renaming a pivot table increments none of the counters; only
								// data source changes below add to NrPivotTables and
								// MMain.ExcelPivotCounter.
								MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
								this.IsDocumentDirty = true;
								// The field only carries the record from its creation to Enqueue,
								// and it is null again after each record is queued.
								this.gArraySearchReplace = null;
							}
							catch (Exception exception)
							{
								ProjectData.SetProjectError(exception);
								if (!MMain.TryCatchInfo)
								{
									MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
									// With the counter at 2 and the path "dir\my file.xlsx", this
									// appends "3. dir\my file.xlsx - Error (Excel:
									// updatePivotTable.Name):" plus the exception message and
									// CRLF, where the space in the path has become char 160, a
									// non-breaking space.
									MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updatePivotTable.Name):", exception.Message, "\r\n" });
								}
								ProjectData.ClearProjectError();
							}
							// With MMain.ContinueReplacements false, the first pair that changes
							// the name ends the loop whether or not the write succeeded, so later
							// pairs are not tried on this name.
							if (!MMain.ContinueReplacements)
							{
								break;
							}
							// The next pair works on this result, so the pairs A→B then B→C turn
							// the name "A" into "C" and queue two records, A→B and B→C.
							pivotName = newPivotName;
						}
						nameIndex = checked(nameIndex + 2);
					}
					string dataSource = null;
					try
					{
						// A null DataSource gives the text "n.a" and a failed read gives "n/a".
						if (pivotTable.DataSource != null)
						{
							// All ranges of the data source are joined with commas, read and replaced.
							dataSource = string.Join(",", pivotTable.DataSource);
						}
						else
						{
							dataSource = "n.a";
						}
					}
					catch (Exception exception)
					{
						ProjectData.SetProjectError(exception);
						dataSource = "n/a";
						ProjectData.ClearProjectError();
					}
					int lastSourceIndex = checked(MMain.C.Count - 1);
					int sourceIndex = 1;
					while (sourceIndex <= lastSourceIndex)
					{
						string newDataSource = this.dh.ReplaceString(dataSource, Conversions.ToString(MMain.C[sourceIndex]), Conversions.ToString(MMain.C[checked(sourceIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
						if (Operators.CompareString(dataSource, newDataSource, false) != 0)
						{
							try
							{
								// Splitting on commas mirrors the join above and gives one element
								// per range, so "Sheet1!A1:C10,Sheet2!A1:C5" is passed to
								// ChangeDataSource as two ranges.
								string[] strArrays = newDataSource.Split(new char[] { ',' });
								pivotTable.ChangeDataSource(strArrays);
								// The table is flagged to refresh its data when the file is next
								// opened; nothing here refreshes it.
								pivotTable.RefreshDataOnOpeningFile = true;
								this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
								this.gArraySearchReplace.OldValue = dataSource;
								this.gArraySearchReplace.NewValue = newDataSource;
								this.gArraySearchReplace.AdditionalInfo = "n.a";
								this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
								this.gArraySearchReplace.Type = "Pivot DataSource";
								this.gArraySearchReplace.SharePointURL = path;
								MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
								this.IsDocumentDirty = true;
								// Both counters grow once per changed pair, so one pivot table
								// whose source is changed by two pairs adds 2 to each.
								this.NrPivotTables = checked(this.NrPivotTables + 1);
								MMain.ExcelPivotCounter = checked(MMain.ExcelPivotCounter + 1);
								this.gArraySearchReplace = null;
							}
							catch (Exception exception)
							{
								ProjectData.SetProjectError(exception);
								if (!MMain.TryCatchInfo)
								{
									MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
									MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updatePivotTable.DataSource):", exception.Message, "\r\n" });
								}
								ProjectData.ClearProjectError();
							}
							// The same stop rule as for the name: with MMain.ContinueReplacements
							// false only the first changing pair is applied to this data source.
							if (!MMain.ContinueReplacements)
							{
								break;
							}
							dataSource = newDataSource;
						}
						sourceIndex = checked(sourceIndex + 2);
					}
				}
			}
		}

		/// <summary>
		/// Handles PageSetup header sections 0, 1 and 2, labelled left, middle and right in the
		/// records, for every worksheet; each successful write adds 1 to MMain.ExcelOtherChanges.
		/// </summary>
		public void updateHeader(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			foreach (Worksheet worksheets in officeDocument.Worksheets)
			{
				string name = worksheets.Name;
				// All three sections are read before any write, and each loop below chains the
				// pairs on its own variable, so the sections never affect one another.
				string leftHeader = worksheets.PageSetup.GetHeader(0);
				string middleHeader = worksheets.PageSetup.GetHeader(1);
				string rightHeader = worksheets.PageSetup.GetHeader(2);
				int lastLeftIndex = checked(MMain.C.Count - 1);
				int leftIndex = 1;
				while (leftIndex <= lastLeftIndex)
				{
					string newLeftHeader = this.dh.ReplaceString(leftHeader, Conversions.ToString(MMain.C[leftIndex]), Conversions.ToString(MMain.C[checked(leftIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(leftHeader, newLeftHeader, false) != 0)
					{
						try
						{
							// Only section 0 is written here; the middle and right texts already
							// read are not touched by this write.
							worksheets.PageSetup.SetHeader(0, newLeftHeader);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = leftHeader;
							this.gArraySearchReplace.NewValue = newLeftHeader;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Left Header";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							// The counter is incremented only after SetHeader and Enqueue have
							// both succeeded, so a failed write is not counted.
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateLeftHeader):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						// Here the text advances before the stop check, which differs in order
						// from the pivot loops; as the loop then ends, the outcome is the same.
						leftHeader = newLeftHeader;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					leftIndex = checked(leftIndex + 2);
				}
				// A stop caused by MMain.ContinueReplacements in the left section only leaves that
				// section's loop, so the middle and right sections and the remaining sheets are
				// still processed.
				int lastMiddleIndex = checked(MMain.C.Count - 1);
				int middleIndex = 1;
				while (middleIndex <= lastMiddleIndex)
				{
					string newMiddleHeader = this.dh.ReplaceString(middleHeader, Conversions.ToString(MMain.C[middleIndex]), Conversions.ToString(MMain.C[checked(middleIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(middleHeader, newMiddleHeader, false) != 0)
					{
						try
						{
							worksheets.PageSetup.SetHeader(1, newMiddleHeader);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = middleHeader;
							this.gArraySearchReplace.NewValue = newMiddleHeader;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Middle Header";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateMiddleHeader):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						middleHeader = newMiddleHeader;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					middleIndex = checked(middleIndex + 2);
				}
				// The right section follows the same rules, with its own pass over all pairs
				// starting again at index 1.
				int lastRightIndex = checked(MMain.C.Count - 1);
				int rightIndex = 1;
				while (rightIndex <= lastRightIndex)
				{
					string newRightHeader = this.dh.ReplaceString(rightHeader, Conversions.ToString(MMain.C[rightIndex]), Conversions.ToString(MMain.C[checked(rightIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(rightHeader, newRightHeader, false) != 0)
					{
						try
						{
							worksheets.PageSetup.SetHeader(2, newRightHeader);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = rightHeader;
							this.gArraySearchReplace.NewValue = newRightHeader;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Right Header";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateRightHeader):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						rightHeader = newRightHeader;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					rightIndex = checked(rightIndex + 2);
				}
			}
		}

		/// <summary>
		/// Works like updateHeader but on PageSetup footer sections 0, 1 and 2, with the errors
		/// tagged by footer section.
		/// </summary>
		public void updateFooter(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			foreach (Worksheet worksheets in officeDocument.Worksheets)
			{
				string name = worksheets.Name;
				// All three footer texts are captured before any write, so each section's loop
				// starts from the text stored in the workbook.
				string leftFooter = worksheets.PageSetup.GetFooter(0);
				string middleFooter = worksheets.PageSetup.GetFooter(1);
				string rightFooter = worksheets.PageSetup.GetFooter(2);
				int lastLeftIndex = checked(MMain.C.Count - 1);
				int leftIndex = 1;
				while (leftIndex <= lastLeftIndex)
				{
					string newLeftFooter = this.dh.ReplaceString(leftFooter, Conversions.ToString(MMain.C[leftIndex]), Conversions.ToString(MMain.C[checked(leftIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(leftFooter, newLeftFooter, false) != 0)
					{
						try
						{
							worksheets.PageSetup.SetFooter(0, newLeftFooter);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = leftFooter;
							this.gArraySearchReplace.NewValue = newLeftFooter;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Left Footer";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateLeftFooter):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						leftFooter = newLeftFooter;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					leftIndex = checked(leftIndex + 2);
				}
				// Independent of the left footer loop, so a stop there does not skip this section.
				int lastMiddleIndex = checked(MMain.C.Count - 1);
				int middleIndex = 1;
				while (middleIndex <= lastMiddleIndex)
				{
					string newMiddleFooter = this.dh.ReplaceString(middleFooter, Conversions.ToString(MMain.C[middleIndex]), Conversions.ToString(MMain.C[checked(middleIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(middleFooter, newMiddleFooter, false) != 0)
					{
						try
						{
							worksheets.PageSetup.SetFooter(1, newMiddleFooter);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = middleFooter;
							this.gArraySearchReplace.NewValue = newMiddleFooter;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Middle Footer";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateMiddleFooter):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						middleFooter = newMiddleFooter;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					middleIndex = checked(middleIndex + 2);
				}
				// The right footer gets its own full pass, and its errors are tagged
				// updateRightFooter.
				int lastRightIndex = checked(MMain.C.Count - 1);
				int rightIndex = 1;
				while (rightIndex <= lastRightIndex)
				{
					string newRightFooter = this.dh.ReplaceString(rightFooter, Conversions.ToString(MMain.C[rightIndex]), Conversions.ToString(MMain.C[checked(rightIndex + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(rightFooter, newRightFooter, false) != 0)
					{
						try
						{
							worksheets.PageSetup.SetFooter(2, newRightFooter);
							this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
							this.gArraySearchReplace.OldValue = rightFooter;
							this.gArraySearchReplace.NewValue = newRightFooter;
							this.gArraySearchReplace.AdditionalInfo = "n.a";
							this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
							this.gArraySearchReplace.Type = "Right Footer";
							this.gArraySearchReplace.SharePointURL = path;
							MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
							this.IsDocumentDirty = true;
							this.gArraySearchReplace = null;
							MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
						}
						catch (Exception exception)
						{
							ProjectData.SetProjectError(exception);
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
								MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateRightFooter):", exception.Message, "\r\n" });
							}
							ProjectData.ClearProjectError();
						}
						rightFooter = newRightFooter;
						if (!MMain.ContinueReplacements)
						{
							break;
						}
					}
					rightIndex = checked(rightIndex + 2);
				}
			}
		}

		/// <summary>
		/// Applies the pairs to the note text of every comment on every worksheet, one chained pass
		/// per comment.
		/// </summary>
		public void updateComment(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			// Both variables live across all comments and sheets; note is reloaded from each
			// comment before its pass, so nothing carries over between comments.
			string note = "";
			string newNote = "";
			foreach (Worksheet worksheets in officeDocument.Worksheets)
			{
				string name = worksheets.Name;
				foreach (Comment comment in worksheets.Comments)
				{
					note = comment.Note;
					int lastIndex = checked(MMain.C.Count - 1);
					int index = 1;
					while (index <= lastIndex)
					{
						newNote = this.dh.ReplaceString(note, Conversions.ToString(MMain.C[index]), Conversions.ToString(MMain.C[checked(index + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
						if (Operators.CompareString(note, newNote, false) != 0)
						{
							try
							{
								comment.Note = newNote;
								this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
								this.gArraySearchReplace.OldValue = note;
								this.gArraySearchReplace.NewValue = newNote;
								// Row and Column are zero-based in Aspose.Cells and are shown plus
								// one, so a comment at row 0, column 2 of "Sheet1" is recorded as
								// "Sheet1 : Row: 1, Column: 3".
								this.gArraySearchReplace.AdditionalInfo = string.Concat(new string[] { name, " : Row: ", checked(comment.Row + 1).ToString(), ", Column: ", checked(comment.Column + 1).ToString() });
								this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
								this.gArraySearchReplace.Type = "Comment";
								this.gArraySearchReplace.SharePointURL = path;
								MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
								this.IsDocumentDirty = true;
								this.gArraySearchReplace = null;
								// Comment edits share MMain.ExcelOtherChanges with the header and
								// footer edits, one increment per changed pair.
								MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
							}
							catch (Exception exception)
							{
								ProjectData.SetProjectError(exception);
								if (!MMain.TryCatchInfo)
								{
									MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
									MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateComment):", exception.Message, "\r\n" });
								}
								ProjectData.ClearProjectError();
							}
							// With MMain.ContinueReplacements false, only the first changing pair
							// is applied to this comment; the next comment still gets a full pass.
							if (!MMain.ContinueReplacements)
							{
								break;
							}
							note = newNote;
						}
						index = checked(index + 2);
					}
				}
			}
		}

		/// <summary>
		/// Finds cells whose value contains findWhat (every cell with a value for the empty findWhat
		/// the callers pass), then applies every pair in MMain.C to the whole cell text.
		/// </summary>
		public void updateText(Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			// Searches values row by row and matches any cell whose value contains findWhat.
			// Formula cells are left to the formula pass, so their formulas are kept.
			Aspose.Cells.FindOptions findOption = new Aspose.Cells.FindOptions();
			findOption.SearchNext = true;
			findOption.SeachOrderByRows = true;
			findOption.LookInType = LookInType.ValuesExcludeFormulaCell;
			findOption.LookAtType = LookAtType.Contains;
			Cell foundCell = null;
			Cell previousCell = null;
			string cellText = "";
			string newCellText = "";
			string sheetName = "";
			foreach (Worksheet worksheets in officeDocument.Worksheets)
			{
				sheetName = worksheets.Name;
				// Resetting previousCell to null makes Find start again at the top of each sheet,
				// not after the last cell found on the previous sheet.
				previousCell = null;
				Cells cells = worksheets.Cells;
				// Find searches after previousCell, and the loop ends when it returns null, which
				// is how each sheet is left.
				while ((foundCell = cells.Find(findWhat, previousCell, findOption)) != null)
				{
					// The value is read as a string, so numbers and other non-text values are also
					// run through the pairs as their string form.
					cellText = Conversions.ToString(foundCell.Value);
					int lastIndex = checked(MMain.C.Count - 1);
					int index = 1;
					while (index <= lastIndex)
					{
						newCellText = this.dh.ReplaceString(cellText, Conversions.ToString(MMain.C[index]), Conversions.ToString(MMain.C[checked(index + 1)]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
						if (Operators.CompareString(cellText, newCellText, false) != 0)
						{
							try
							{
								// The cell receives the new text through PutValue with a string
								// argument.
								foundCell.PutValue(newCellText);
								this.gArraySearchReplace = new GridArrays.ArraySearchReplace();
								this.gArraySearchReplace.OldValue = cellText;
								this.gArraySearchReplace.NewValue = newCellText;
								// The record names the cell by sheet and address, for example
								// "Sheet1 : B3".
								this.gArraySearchReplace.AdditionalInfo = string.Concat(sheetName, " : ", foundCell.Name.ToString());
								this.gArraySearchReplace.Path = string.Concat(strDirectoryName, this.slash, strFileName);
								this.gArraySearchReplace.Type = "Text";
								this.gArraySearchReplace.SharePointURL = path;
								MMain.myTSCSearchReplace.Enqueue(this.gArraySearchReplace);
								this.IsDocumentDirty = true;
								this.gArraySearchReplace = null;
								MMain.ExcelOtherChanges = checked(MMain.ExcelOtherChanges + 1);
							}
							catch (Exception exception)
							{
								ProjectData.SetProjectError(exception);
								if (!MMain.TryCatchInfo)
								{
									MMain.SearchReplaceProblemCounter = checked(MMain.SearchReplaceProblemCounter + 1);
									MMain.SearchReplaceProblem = string.Concat(new string[] { MMain.SearchReplaceProblem, MMain.SearchReplaceProblemCounter.ToString(), ". ", string.Concat(strDirectoryName, this.slash, strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))), " - Error (Excel: updateText):", exception.Message, "\r\n" });
								}
								ProjectData.ClearProjectError();
							}
							// With MMain.ContinueReplacements false, only the first changing pair
							// is applied to this cell, and the search then moves on to the next
							// match.
							if (!MMain.ContinueReplacements)
							{
								break;
							}
							cellText = newCellText;
						}
						index = checked(index + 2);
					}
					// Setting previousCell to the cell just handled moves the next Find past it,
					// so the search advances through the sheet row by row.
					previousCell = foundCell;
				}
			}
		}
	}
}
