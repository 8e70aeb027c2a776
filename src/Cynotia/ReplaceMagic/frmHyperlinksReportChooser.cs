/*
 * Lets the user pick one export format (CSV, Excel, HTML or PDF) and writes the main form's
 * hyperlinks grid to a file through Aspose.Cells. Turning one radio button on turns the other
 * three off. btnSave_Click maps the choice to a number, uses that number to pick the save-dialog
 * filter, copies eleven grid columns row by row into a DataTable, imports the table into a
 * worksheet under a short header block, and saves in the matching format. The chosen path is kept
 * in ExportLocation, so the link label shown after a successful save can hand that file to
 * Explorer.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export.HTML;
using Cynotia.ReplaceMagic.My;
using Cynotia.ReplaceMagic.My.Resources;

namespace Cynotia.ReplaceMagic
{
	public partial class frmHyperlinksReportChooser
	{
		private void frmReportViewSelector_Activated(object sender, System.EventArgs e)
		{
		}

		private void frmHyperlinksReportChooser_Load(object sender, System.EventArgs e)
		{
			this.Text = "Hyperlinks Export Selector - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
			// The link stays hidden until an export finishes, because ExportLocation has no path
			// before then.
			lblExportLocation.Visible = false;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// CSV is tested first, then Excel, then HTML; if no button is on, the else branch
			// still picks 4, which is PDF.
			int exportType = 0;
			if (chkExportToCSV.ToggleState == ToggleState.On)
			{
				exportType = 1;
			}
			else if (chkExportToExcel.ToggleState == ToggleState.On)
			{
				exportType = 2;
			}
			else if (chkExportToHTML.ToggleState == ToggleState.On)
			{
				exportType = 3;
			}
			else
			{
				exportType = 4;
			}

			try
			{
				// This local dialog hides the designer's commDlgOpen property inside this method.
				SaveFileDialog commDlgOpen = new SaveFileDialog();
				Aspose.Cells.TxtSaveOptions txtOpts = new Aspose.Cells.TxtSaveOptions();
				// The semicolon separator and the encoding are used only by the CSV save. The
				// compare is case-sensitive, so only the exact value "ASCII" gives ASCII, and any
				// other value gives UTF-16 (Encoding.Unicode).
				txtOpts.Separator = Convert.ToChar(";");

				switch (exportType)
				{
					case 1:
						if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
						{
							txtOpts.Encoding = Encoding.ASCII;
						}
						else
						{
							txtOpts.Encoding = Encoding.Unicode;
						}

						commDlgOpen.Filter = "CSV files (*.csv)|*.csv";
						break;

					case 2:
						commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
						break;

					case 3:
						commDlgOpen.Filter = "HTML files (*.html)|*.html";
						break;

					case 4:
						commDlgOpen.Filter = "PDF files (*.pdf)|*.pdf";
						break;

					default:
						commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
						break;
				}

				commDlgOpen.FileName = "ReplaceMagic - Hyperlinks export";
				// An empty grid still passes this check and produces a file with only the header
				// block and column names.
				if (!Information.IsNothing(My.MyProject.Forms.frmMain.gridHyperlinks))
				{
					if (commDlgOpen.ShowDialog() == DialogResult.OK)
					{
						string sFileName;
						sFileName = commDlgOpen.FileName;
						this.ExportLocation = sFileName;

						Aspose.Cells.Workbook oWb;
						oWb = new Aspose.Cells.Workbook();
						oWb.Settings.CheckExcelRestriction = false;

						// Removing the default sheets leaves "Hyperlinks" as the only sheet, at
						// index 0. That is why later lines can use Worksheets[0] and active for
						// the same sheet.
						oWb.Worksheets.Clear();
						Aspose.Cells.Worksheet active = oWb.Worksheets.Add("Hyperlinks");

						DataTable dt = new DataTable("Hyperlinks");
						// Column names come from grid positions 0 to 10. A grid with fewer than
						// eleven columns throws here, and the catch below handles it.
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[0].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[1].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[2].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[3].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[4].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[5].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[6].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[7].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[8].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[9].Name.ToString(), Type.GetType("System.String"));
						dt.Columns.Add(My.MyProject.Forms.frmMain.gridHyperlinks.Columns[10].Name.ToString(), Type.GetType("System.String"));

						// A DataRow can be added to a table only once, so a fresh row is created
						// after each Add in the loop.
						DataRow dr = dt.NewRow();

						int dataRows = My.MyProject.Forms.frmMain.gridHyperlinks.Rows.Count;
						long i = 0;
						pbExport.Minimum = 0;
						pbExport.Value1 = 0;
						pbExport.Text = "";
						// Example: with 120 rows the bar runs 0 to 120 and reads "50 out of 120"
						// after the fiftieth row. With 0 rows the loop does not run.
						pbExport.Maximum = dataRows;
						pbExport.Visible = true;

						lblExportLocation.Visible = false;

						foreach (GridViewRowInfo theRow in My.MyProject.Forms.frmMain.gridHyperlinks.Rows)
						{
							dr[0] = theRow.Cells[0].Value;
							dr[1] = theRow.Cells[1].Value;
							dr[2] = theRow.Cells[2].Value;
							dr[3] = theRow.Cells[3].Value;
							dr[4] = theRow.Cells[4].Value;
							dr[5] = theRow.Cells[5].Value;
							dr[6] = theRow.Cells[6].Value;
							dr[7] = theRow.Cells[7].Value;
							dr[8] = theRow.Cells[8].Value;
							dr[9] = theRow.Cells[9].Value;
							dr[10] = theRow.Cells[10].Value;

							dt.Rows.Add(dr);

							dr = dt.NewRow();

							i++;
							pbExport.Text = i.ToString() + " out of " + dataRows.ToString();

							pbExport.Value1 = Conversions.ToInteger(i);

							// The UI gets a chance to repaint only every 50 rows, for example
							// after rows 50 and 100 of 120.
							if (i % 50 == 0)
							{
								Application.DoEvents();
							}
						}

						// Rows 1 to 3 hold the run summary and row 4 stays blank. The import
						// places the column names in row 5 and the data from row 6 on.
						active.Cells["A1"].PutValue("ReplaceMagic - Hyperlinks export");
						active.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
						active.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
						active.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
						active.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
						active.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());

						active.Cells.ImportDataTable(dt, true, "A5");

						// A5:K5 covers exactly the eleven imported column headers, A through K.
						Aspose.Cells.Range oHeaderRowsStrDoc = oWb.Worksheets[0].Cells.CreateRange("A5:K5");

						Aspose.Cells.Style oStyleDoc;
						oStyleDoc = oWb.CreateStyle();
						oStyleDoc.Font.IsBold = true;
						oStyleDoc.Pattern = Aspose.Cells.BackgroundType.Solid;
						oStyleDoc.ForegroundColor = Color.LightBlue;
						oHeaderRowsStrDoc.SetStyle(oStyleDoc);

						active.PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;
						oWb.Worksheets[0].AutoFitColumns();

						pbExport.Text = "Saving document, please wait!";
						Application.DoEvents();

						// The cases here must match the first switch, so the format saved matches
						// the filter the user saved under.
						switch (exportType)
						{
							case 1:
								oWb.Save(sFileName, txtOpts);
								break;

							case 2:
								oWb.Save(sFileName, new Aspose.Cells.XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
								break;

							case 3:
								oWb.Save(sFileName, Aspose.Cells.SaveFormat.Html);
								break;

							case 4:
								oWb.Save(sFileName, Aspose.Cells.SaveFormat.Pdf);
								break;

							default:
								oWb.Save(sFileName, new Aspose.Cells.XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
								break;
						}

						pbExport.Text = "Done";
						Application.DoEvents();

						Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
						// The progress bar is hidden only after the user closes the message box,
						// and then the link to the new file is shown.
						pbExport.Visible = false;
						lblExportLocation.Visible = true;
						Application.DoEvents();
					}
				}
				else
				{
					Interaction.MsgBox("Nothing to export!", MsgBoxStyle.Exclamation, "Export notification");
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a failed save, shows one generic message and logs only
				// the exception text.
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Problem with export!", MsgBoxStyle.Exclamation, "Export issues");
				MMain.WriteToLog(ex.Message, "", "", "Hyperinks tab - Export Grid");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Styles the caption of an HTML table export with a red background, double font size and
		/// white bold text, and replaces the caption text.
		/// </summary>
		private void exporter_HTMLTableCaptionFormatting(object sender, HTMLTableCaptionFormattingEventArgs e)
		{
			e.TableCaptionElement.Styles.Add("background-color", ColorTranslator.ToHtml(Color.Red));
			e.TableCaptionElement.Styles.Add("font-size", "200%");
			e.TableCaptionElement.Styles.Add("color", ColorTranslator.ToHtml(Color.White));
			e.TableCaptionElement.Styles.Add("font-weight", "bold");
			e.CaptionText = "My Table Caption";
		}

		/// <summary>
		/// Setting the other buttons Off fires their handlers too, but each handler acts only on
		/// On, so the change stops after one step. Turning a button off never turns another on.
		/// </summary>
		private void chkExportToExcel_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToExcel.ToggleState == ToggleState.On)
			{
				chkExportToCSV.ToggleState = ToggleState.Off;
				chkExportToHTML.ToggleState = ToggleState.Off;
				chkExportToPDF.ToggleState = ToggleState.Off;
			}
		}

		private void chkExportToCSV_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToCSV.ToggleState == ToggleState.On)
			{
				chkExportToExcel.ToggleState = ToggleState.Off;
				chkExportToHTML.ToggleState = ToggleState.Off;
				chkExportToPDF.ToggleState = ToggleState.Off;
			}
		}

		private void chkExportToPDF_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToPDF.ToggleState == ToggleState.On)
			{
				chkExportToCSV.ToggleState = ToggleState.Off;
				chkExportToHTML.ToggleState = ToggleState.Off;
				chkExportToExcel.ToggleState = ToggleState.Off;
			}
		}

		private void chkExportToHTML_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToHTML.ToggleState == ToggleState.On)
			{
				chkExportToCSV.ToggleState = ToggleState.Off;
				chkExportToExcel.ToggleState = ToggleState.Off;
				chkExportToPDF.ToggleState = ToggleState.Off;
			}
		}

		private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The path is wrapped in quotes so a path with spaces reaches explorer.exe as one
			// argument.
			Process.Start("explorer.exe", "\"" + this.ExportLocation + "\"");
		}
	}
}
