/*
 * Applies the find/replace pairs in MMain.C to an Aspose.Cells workbook, first to cell formulas
 * and then to selected built-in and custom document properties. updateFormulas walks each
 * worksheet with Cells.Find to reach cells whose formula contains findWhat, then runs every pair
 * over that formula in turn. updateDocumentProperties runs the same pair loop over each property
 * whose MMain.in* flag is set. For each change, both methods write the new text, fill a
 * GridArrays.ArraySearchReplace record through the gArraySearchReplace field, enqueue it on
 * MMain.myTSCSearchReplace, set IsDocumentDirty and increment MMain.ExcelOtherChanges. Failures
 * are appended as numbered lines to MMain.SearchReplaceProblem instead of being thrown.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Aspose.Cells;
using AsposeCells = Aspose.Cells;
using AsposeWordsSaveOptions = Aspose.Words.Saving.DocSaveOptions;
using AsposeWordsLoadOptions = Aspose.Words.Loading.LoadOptions;
using System.IO;
using System.Xml.Linq;
using System.Runtime;
using Microsoft.VisualBasic;
using Cynotia.ReplaceMagic;

namespace Cynotia.ReplaceMagic
{
	public partial class CExcelTotal
	{

		/// <summary>
		/// Only formula text is searched (LookInType.Formulas), so a cell is reached only when its
		/// formula contains findWhat. The rewriting itself uses the pairs in MMain.C, and path is
		/// copied into each record's SharePointURL.
		/// </summary>
		public void updateFormulas(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			// With SearchNext on, each Find resumes forward from the previous hit, and row order
			// reads across a row before moving down. Contains matches findWhat anywhere inside the
			// formula, not only the whole formula.
			Aspose.Cells.FindOptions fndOpt = new Aspose.Cells.FindOptions();
			fndOpt.SearchNext = true;
			fndOpt.SeachOrderByRows = true;
			fndOpt.LookInType = Aspose.Cells.LookInType.Formulas;
			fndOpt.LookAtType = Aspose.Cells.LookAtType.Contains;
			Aspose.Cells.Cell cell = null;
			Aspose.Cells.Cell prevCell = null;
			string strText = "";
			string newValue = "";
			string currentSheet = "";
			foreach (Aspose.Cells.Worksheet worksheet in officeDocument.Worksheets)
			{
				currentSheet = worksheet.Name;
				// Reset for each sheet so Find starts from the start of this worksheet, not after
				// a cell of the previous one.
				prevCell = null;
				var withBlock = worksheet.Cells;
				while (true)
				{
					// Returns the next cell after prevCell whose formula contains findWhat, or
					// null when none remain, which ends the loop for this sheet.
					cell = withBlock.Find(findWhat, prevCell, fndOpt);
					if (cell == null)
						break;
					
					strText = cell.Formula;
						// MMain.C holds pairs from index 1 on: C[i] is the text to find and C[i+1]
						// its replacement, hence the step of 2. Each pair runs on the previous
						// pair's result. For example, with pairs (Rate, Tax) and (Tax, Vat), and
						// assuming dh.ReplaceString substitutes the pair, =A1*Rate becomes =A1*Tax
						// and then =A1*Vat.
						var loopTo = MMain.C.Count - 1;
						for (int i = 1; i <= loopTo; i += 2)
						{
							newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
							// Binary comparison (the false argument), so a result that differs
							// only in letter case still counts as a change. A result of zero means
							// the pair left the formula as it was, and nothing is written or
							// recorded.
							if (Operators.CompareString(strText, newValue, false) != 0)
							{
								try
								{
									// A new record is built for every change; after it is queued
									// the field is cleared, so the next change never reuses it.
									gArraySearchReplace = new GridArrays.ArraySearchReplace();
								gArraySearchReplace.OldValue = strText;
								// With MMain.SkipFileLinkChangeLonger255 on, a result longer than
								// 235 characters is not written to the cell. For example, a
								// 240-character result is only reported, while a 235-character one
								// is written. The reported record is still queued, the document
								// still marked dirty and the counter still incremented, with a
								// notice in place of the new formula.
								if (MMain.SkipFileLinkChangeLonger255 & newValue.Length > 235)
								{
									gArraySearchReplace.NewValue = "Limit of 235 characters reached, no changes done to avoid document corruption!";
								}
								else
								{
									// If setting the formula throws, the catch below logs the
									// error and the record filled so far is not queued.
									cell.Formula = newValue;
										gArraySearchReplace.NewValue = newValue;
									}

									// Locates the change as sheet name, colon and cell name, for
									// example Sheet1 : B7.
									gArraySearchReplace.AdditionalInfo = currentSheet + " : " + cell.Name.ToString();
								// The same directory-plus-file path is used in every record and
								// every problem line in this file.
								gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
								gArraySearchReplace.Type = "Formula";
								gArraySearchReplace.SharePointURL = path;
								// Hands the record to the shared queue; this method does not touch
								// it again, which is why the field is set to null next.
								MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);
									IsDocumentDirty = true;
								gArraySearchReplace = null;

								MMain.ExcelOtherChanges += 1;
								}
								catch (Exception ex)
								{
									// Problems are collected only while MMain.TryCatchInfo is
									// false; otherwise the exception is dropped and processing
									// carries on with the ContinueReplacements check.
									if (!MMain.TryCatchInfo)
									{
										MMain.SearchReplaceProblemCounter += 1;
										// Each problem becomes one line: the incremented counter,
										// the path with ordinary spaces turned into non-breaking
										// spaces (Chr 160), a fixed label and the exception
										// message, ending in CRLF. The counter is never reset
										// here, so numbering runs on across calls.
										MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: updateText)" + @":" + ex.Message + "\r\n";
									}
								}
							// When ContinueReplacements is false, only the first pair that changes
							// the formula is applied, even if its write failed. The break leaves
							// only the pair loop, so the Find loop goes on to the next cell.
							if (!MMain.ContinueReplacements)
							{
								break;
							}

							// Later pairs see this result, which gives the chaining described at
							// the pair loop, including after a result that was only reported.
							strText = newValue;
							}
						}

					// The next search starts after this cell rather than at it. A rewritten
					// formula can still contain findWhat, and searching from the cell itself could
					// return the same cell again and again.
					prevCell = cell;
				}
			}
		}

		/// <summary>
		/// Each built-in property whose flag is set is processed in a fixed order: Author,
		/// Comments, Category, Company, Keywords, LastSavedBy, Manager, Subject, Title, then
		/// String-typed custom properties. No findWhat search filters them first; every enabled
		/// property goes through all pairs, and only a pair that changes the text causes a write
		/// and a record. The flags are independent, so any mix can be on.
		/// </summary>
		public void updateDocumentProperties(Aspose.Cells.Workbook officeDocument, string strFileName, string strDirectoryName, string findWhat, string replaceWith, bool wholeWordOnly = false, bool matchCase = true, bool matchWildCards = false, bool UseRegex = false, string RegexPatern = "", string path = "n.a")
		{
			// Holds the current custom property's name so the record's Type can name it.
			string findWhatPropName = "";
			string strText = "";
			string newValue = "";
			// One counter is shared by every pair loop; each for statement resets it to 1.
			int i;

			if (MMain.inAuthor)
			{
				// Read once per property; the loop then keeps strText equal to the last value
				// written, so each pair works on the previous pair's output.
				strText = officeDocument.BuiltInDocumentProperties.Author;
				var loopTo = MMain.C.Count - 1;
				for (i = 1; i <= loopTo; i += 2)
				{
					// Same pairing as in updateFormulas: C[i] is the text to find and C[i+1] its
					// replacement.
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							// The property is assigned before the record is built, so if the
							// setter throws, nothing is queued and the change is not counted.
							officeDocument.BuiltInDocumentProperties.Author = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							// A document property has no cell position, so AdditionalInfo is the
							// fixed text n.a.
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							// Type names which property changed; each block below uses its own
							// label.
							gArraySearchReplace.Type = "Document Author";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						// With ContinueReplacements off, Author takes only the first pair that
						// changes it. The break leaves only this for loop, so the other enabled
						// properties are still processed.
						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inComments)
			{
				// Same steps as the Author block, applied to the Comments property and recorded as
				// Document Comment.
				strText = officeDocument.BuiltInDocumentProperties.Comments;
				var loopTo1 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo1; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							// Written before the record is built, as in the Author block.
							officeDocument.BuiltInDocumentProperties.Comments = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Comment";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inCategory)
			{
				// Same steps for Category; a failed write leaves strText moving on to the next
				// pair's result all the same.
				strText = officeDocument.BuiltInDocumentProperties.Category;
				var loopTo2 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo2; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Category = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Category";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inCompany)
			{
				// Same steps for Company, recorded as Document Company.
				strText = officeDocument.BuiltInDocumentProperties.Company;
				var loopTo3 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo3; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Company = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Company";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inKeywords)
			{
				// Same steps for Keywords. The whole keyword string is one value, so a pair can
				// match across several keywords.
				strText = officeDocument.BuiltInDocumentProperties.Keywords;
				var loopTo4 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo4; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Keywords = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Keywords";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inLastSavedBy)
			{
				// Same steps for LastSavedBy, recorded as Document LastSavedBy.
				strText = officeDocument.BuiltInDocumentProperties.LastSavedBy;
				var loopTo5 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo5; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.LastSavedBy = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document LastSavedBy";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inManager)
			{
				// Same steps for Manager, recorded as Document Manager.
				strText = officeDocument.BuiltInDocumentProperties.Manager;
				var loopTo6 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo6; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Manager = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Manager";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inSubject)
			{
				// Same steps for Subject, recorded as Document Subject.
				strText = officeDocument.BuiltInDocumentProperties.Subject;
				var loopTo7 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo7; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Subject = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Subject";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}

			if (MMain.inTitle)
			{
				// Same steps for Title, the last built-in property handled before the custom ones.
				strText = officeDocument.BuiltInDocumentProperties.Title;
				var loopTo8 = MMain.C.Count - 1;
				for (i = 1; i <= loopTo8; i += 2)
				{
					newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);
					if (Operators.CompareString(strText, newValue, false) != 0)
					{
						try
						{
							officeDocument.BuiltInDocumentProperties.Title = newValue;
							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = strText;
							gArraySearchReplace.NewValue = newValue;
							gArraySearchReplace.AdditionalInfo = "n.a";
							gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
							gArraySearchReplace.Type = "Document Title";
							gArraySearchReplace.SharePointURL = path;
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
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (PowerPoint: updateDocumentProperty.Author)" + @":" + ex.Message + "\r\n";
							}
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						strText = newValue;
					}
				}
			}


			// get access to the custom document properties
			if (MMain.inCustomDocumentProperties)
			{
				// Every custom property is visited, but only String ones are changed, so number,
				// date and boolean properties are skipped even if their text would match.
				foreach (Aspose.Cells.Properties.DocumentProperty itrProp in officeDocument.CustomDocumentProperties)
				{
					if (itrProp.Type == Aspose.Cells.Properties.PropertyType.String)
					{
						// Kept separately because itrProp.Value is rewritten during the pair loop,
						// while the record needs the name.
						findWhatPropName = itrProp.Name; // Property name 
						// Value is an object; ToString gives the text the pairs run on.
						strText = itrProp.Value.ToString(); // Property Value

						{
							// Pairs are applied to this property's text just as to the built-in
							// ones, chaining through strText.
							var loopTo9 = MMain.C.Count - 1;
							for (i = 1; i <= loopTo9; i += 2)
							{
								newValue = dh.ReplaceString(strText, Conversions.ToString(MMain.C[i]), Conversions.ToString(MMain.C[i + 1]), wholeWordOnly, matchCase, matchWildCards, UseRegex, RegexPatern);

								if (Operators.CompareString(strText, newValue, false) != 0)
								{

									try
									{
										// Assigning Value changes this entry in place; the
										// collection gains or loses no entries, so the foreach
										// continues over the remaining properties.
										itrProp.Value = newValue;
										gArraySearchReplace = new GridArrays.ArraySearchReplace();
										gArraySearchReplace.OldValue = strText;
										gArraySearchReplace.NewValue = newValue;
										gArraySearchReplace.AdditionalInfo = "n.a";
										gArraySearchReplace.Path = strDirectoryName + slash + strFileName;
										// Type carries the property's name, for example
										// CustomProperty: ProjectCode.
										gArraySearchReplace.Type = "CustomProperty: " + findWhatPropName;
										gArraySearchReplace.SharePointURL = path;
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
											// Custom-property failures get their own label so they
											// can be told apart from formula and built-in property
											// problems in the collected text.
											MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + MMain.SearchReplaceProblemCounter.ToString() + ". " + (strDirectoryName + slash + strFileName).Trim().Replace(" ", Conversions.ToString(Strings.Chr(160))) + " - Error (Excel: BuildInCustomProperties)" + @":" + ex.Message + "\r\n";
										}
									}

									// Stops only this property's pair loop; the foreach moves on
									// to the next custom property.
									if (!MMain.ContinueReplacements)
									{
										break;
									}

									// Later pairs for this custom property see this result, as in
									// the built-in blocks.
									strText = newValue;
								}
							}
						}
					}

				}
			}
		}
	}
}
