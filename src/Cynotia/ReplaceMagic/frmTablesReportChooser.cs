/*
 * Exports the main form's pivot table grid to a CSV, Excel, HTML or PDF file, picked with four
 * toggle buttons. The toggle handlers keep only one format on at a time. On Save, the chosen
 * toggle becomes a case number, which sets both the save dialog's filter and, later, the save
 * call. The grid's first ten columns are then copied into a DataTable and written under a short
 * header block onto a single Aspose.Cells worksheet. The saved path is kept in a field, so the
 * link label shown after a finished export can hand it to Explorer.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export.HTML;
using SaveOptions = Aspose.Cells.SaveOptions;
using Cynotia.ReplaceMagic.My;

namespace Cynotia.ReplaceMagic
{
	public partial class frmTablesReportChooser
	{

		/// <summary>
		/// Path picked in the save dialog. It is set as soon as the dialog is confirmed, before any
		/// writing starts, and is read only by the link-label handler.
		/// </summary>
		string ExportLocation;

		private void frmReportViewSelector_Activated(object sender, EventArgs e)
		{
		}

		private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
		{
			// The link label stays hidden until an export has been saved, because until then there
			// is no path to open.
			Text = "Pivot Tables Export Selector - " + MMain.AppProductName + " (Version " + ProductVersion + ")";
			lblExportLocation.Visible = false;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			int SelectionCase;
			// The checks run in this order: CSV, then Excel, then HTML. Anything else maps to case
			// 4 (PDF), including the case where no toggle is on.
			if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				SelectionCase = 1;
			}
			else if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				SelectionCase = 2;
			}
			else if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				SelectionCase = 3;
			}
			else
			{
				SelectionCase = 4;
			}

			try
			{
				// This local dialog hides the designer's commDlgOpen property, so filter and file
				// name are set on a fresh dialog each time.
				var commDlgOpen = new SaveFileDialog();

				// The text save options are built for every format but are used only by the CSV
				// save. Fields are separated by semicolons. The encoding is ASCII only when
				// MMain.FileExportType is exactly "ASCII" (a binary, case-sensitive compare); any
				// other value gives Encoding.Unicode.
				var saveOption = new TxtSaveOptions();
				saveOption.Separator = Convert.ToChar(";");
				switch (SelectionCase)
				{
					case 1:
						{
							if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
							{
								saveOption.Encoding = Encoding.ASCII;
							}
							else
							{
								saveOption.Encoding = Encoding.Unicode;
							}

							commDlgOpen.Filter = "CSV files (*.csv)|*.csv";
							break;
						}

					case 2:
						{
							commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
							break;
						}

					case 3:
						{
							commDlgOpen.Filter = "HTML files (*.html)|*.html";
							break;
						}

					case 4:
						{
							commDlgOpen.Filter = "PDF files (*.pdf)|*.pdf";
							break;
						}

					default:
						{
							commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
							break;
						}
				}

				commDlgOpen.FileName = "ReplaceMagic - Pivot Tables export";
				// Only a null grid is rejected. A grid with no rows still exports the header block
				// and the column names.
				if (!Information.IsNothing(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables))
				{
					{
						var withBlock = commDlgOpen;
						if (withBlock.ShowDialog() == DialogResult.OK)
						{
							string filename = commDlgOpen.FileName;
							ExportLocation = filename;
							// Excel's limit checks are turned off for this workbook. The default
							// sheets are cleared so the "PivotTables" sheet is at index 0, which
							// the styling and AutoFitColumns calls further down rely on.
							var exporterWorkbook = new Workbook();
							exporterWorkbook.Settings.CheckExcelRestriction = false;
							exporterWorkbook.Worksheets.Clear();
							var printables = exporterWorkbook.Worksheets.Add("PivotTables");
							var gridResult = new DataTable("PivotTables");
							// Exactly ten string columns are created, named after grid columns 0
							// to 9. A grid with fewer columns throws here, and the catch below
							// reports it.
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[0].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[1].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[2].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[3].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[4].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[5].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[6].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[7].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[8].Name.ToString(), System.Type.GetType("System.String"));
							gridResult.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Columns[9].Name.ToString(), System.Type.GetType("System.String"));
							// One row is prepared ahead of the loop. After each add a new one
							// replaces it, so each grid row is written into its own DataRow.
							DataRow NewRow = gridResult.NewRow();
							int totalRows = Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Rows.Count;
							int currentRow = 0;
							pbExport.Minimum = 0;
							pbExport.Value1 = 0;
							pbExport.Text = "";
							// The bar runs from 0 to the grid's row count and moves by one for
							// each copied row.
							pbExport.Maximum = totalRows;
							pbExport.Visible = true;
							lblExportLocation.Visible = false;
							foreach (Telerik.WinControls.UI.GridViewRowInfo DataRow in Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridPivotTables.Rows)
							{
								NewRow[0] = RuntimeHelpers.GetObjectValue(DataRow.Cells[0].Value);
								NewRow[1] = RuntimeHelpers.GetObjectValue(DataRow.Cells[1].Value);
								NewRow[2] = RuntimeHelpers.GetObjectValue(DataRow.Cells[2].Value);
								NewRow[3] = RuntimeHelpers.GetObjectValue(DataRow.Cells[3].Value);
								NewRow[4] = RuntimeHelpers.GetObjectValue(DataRow.Cells[4].Value);
								NewRow[5] = RuntimeHelpers.GetObjectValue(DataRow.Cells[5].Value);
								NewRow[6] = RuntimeHelpers.GetObjectValue(DataRow.Cells[6].Value);
								NewRow[7] = RuntimeHelpers.GetObjectValue(DataRow.Cells[7].Value);
								NewRow[8] = RuntimeHelpers.GetObjectValue(DataRow.Cells[8].Value);
								NewRow[9] = RuntimeHelpers.GetObjectValue(DataRow.Cells[9].Value);
								gridResult.Rows.Add(NewRow);
								NewRow = gridResult.NewRow();
								// Messages are pumped every 50 rows so the bar can repaint. For
								// example, with 120 rows this happens at rows 50 and 100.
								currentRow = checked(currentRow + 1);
								pbExport.Text = currentRow + " out of " + totalRows;
								pbExport.Value1 = currentRow;
								if (currentRow % 50 == 0)
									Application.DoEvents();
							}

							// Rows 1 to 3 hold the title, the folder settings and the timing, and
							// row 4 is left empty. ImportDataTable then puts the column names in
							// row 5 and the data from row 6 on.
							printables.Cells["A1"].PutValue("ReplaceMagic - Pivot tables export");
							printables.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
							printables.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders);
							printables.Cells["A3"].PutValue("Start: " + MMain.StartProcessing);
							printables.Cells["B3"].PutValue("End: " + MMain.EndProcessing);
							printables.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing));
							printables.Cells.ImportDataTable(gridResult, true, "A5");
							// A5:J5 covers the ten imported column names, so only the header row
							// is bold and shaded.
							var rngRow = exporterWorkbook.Worksheets[0].Cells.CreateRange("A5:J5");
							var style = exporterWorkbook.CreateStyle();
							style.Font.IsBold = true;
							style.Pattern = BackgroundType.Solid;
							style.ForegroundColor = System.Drawing.Color.LightBlue;
							rngRow.SetStyle(style);
							printables.PageSetup.Orientation = PageOrientationType.Landscape;
							exporterWorkbook.Worksheets[0].AutoFitColumns();
							pbExport.Text = "Saving document, please wait!";
							Application.DoEvents();
							// This uses the same case number as the filter switch above, so each
							// saved file's content matches the extension offered by the dialog.
							// CSV is the only case that passes the separator and encoding options.
							switch (SelectionCase)
							{
								case 1:
									{
										exporterWorkbook.Save(filename, saveOption);
										break;
									}

								case 2:
									{
										exporterWorkbook.Save(filename, new XlsSaveOptions(SaveFormat.Xlsx));
										break;
									}

								case 3:
									{
										exporterWorkbook.Save(filename, SaveFormat.Html);
										break;
									}

								case 4:
									{
										exporterWorkbook.Save(filename, SaveFormat.Pdf);
										break;
									}

								default:
									{
										exporterWorkbook.Save(filename, new XlsSaveOptions(SaveFormat.Xlsx));
										break;
									}
							}

							// The bar is hidden and the link shown only after the message box is
							// closed.
							pbExport.Text = "Done";
							Application.DoEvents();
							Interaction.MsgBox("Export done!", Constants.vbInformation, "ReplaceMagic - Export");
							pbExport.Visible = false;
							lblExportLocation.Visible = true;
							Application.DoEvents();
						}
					}
				}
				else
				{
					Interaction.MsgBox("Nothing to export", Constants.vbExclamation, "Export notification");
				}
			}
			catch (Exception ex)
			{
				Interaction.MsgBox("Problem with export!", Constants.vbExclamation, "Export issues");
				MMain.WriteToLog(ex.Message, "", "", "Tables tab - Export Grid");
			}
		}

		private void exporter_HTMLTableCaptionFormatting(object sender, HTMLTableCaptionFormattingEventArgs e)
		{
			e.TableCaptionElement.Styles.Add("background-color", ColorTranslator.ToHtml(System.Drawing.Color.Red));
			e.TableCaptionElement.Styles.Add("font-size", "200%");
			e.TableCaptionElement.Styles.Add("color", ColorTranslator.ToHtml(System.Drawing.Color.White));
			e.TableCaptionElement.Styles.Add("font-weight", "bold");
			e.CaptionText = "My Table Caption";
		}

		/// <summary>
		/// Turning Excel on switches the other three off. When a toggle turns off, the other
		/// handlers do nothing, so the changes they cause do not spread further.
		/// </summary>
		private void chkExportToExcel_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		/// <summary>
		/// Turning CSV on switches Excel, HTML and PDF off.
		/// </summary>
		private void chkExportToCSV_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		/// <summary>
		/// Turning PDF on switches CSV, Excel and HTML off.
		/// </summary>
		private void chkExportToPDF_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkExportToPDF.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		/// <summary>
		/// Turning HTML on switches CSV, PDF and Excel off.
		/// </summary>
		private void chkExportToHTML_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The path is wrapped in quotes so that spaces in it still pass to explorer.exe as one
			// argument.
			Process.Start("explorer.exe", "\"" + ExportLocation + "\"");
		}
	}
}
