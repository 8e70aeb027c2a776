/*
 * Lets the user pick one export format for the search-and-replace results and writes those results
 * to a file. Four toggle handlers keep the radio buttons mutually exclusive. btnSave_Click copies
 * six grid columns from frmMain into a DataTable, lays it out in an Aspose.Cells worksheet under
 * run details from MMain, and saves in the chosen format. The saved path is kept in ExportLocation
 * so the link label can open it once the export finishes.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI.Docking;
using System.Data;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls.UI.Export.HTML;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;


using Telerik.WinControls;
using Enumerations = Telerik.WinControls.Enumerations;
using System.Text;
using Aspose.Cells;

namespace Cynotia.ReplaceMagic
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmSearchReplaceReportChooser : RadForm
	{

        /// <summary>
        /// Runs once, before the first instance or static use of this type, so the Telerik resolver
        /// setting applies before any form is built.
        /// </summary>
        static frmSearchReplaceReportChooser()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Set only after the user confirms a file name in the save dialog; stays null until then,
        /// so the link label is hidden until an export succeeds.
        /// </summary>
        private string ExportLocation;

        public frmSearchReplaceReportChooser() : base()
		{
			// These subscriptions only take effect when the form is shown, so attaching them
			// before InitializeComponent is harmless.
			Activated += new EventHandler(frmReportViewSelector_Activated);
            Load += new EventHandler(FrmHyperlinksReportChooser_Load);
			// This call is required by the Windows Form Designer.
            InitializeComponent();

        }

		private void frmReportViewSelector_Activated(object sender, EventArgs e)
		{

		}

		private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
		{
			Text = "Replacements Export Selector - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
			// Hidden until btnSave_Click completes a save and knows a path to open.
			lblExportLocation.Visible = false;
		}
 
        private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Works in three stages: map the selection to a code, fill and show a save dialog, then
		/// build and save the workbook. Any exception is caught at the end, shown and logged. A
		/// cancelled dialog does nothing.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			int exportType;

			// Checked in order, so the first control that is On wins; if none of the first three
			// is On, code 4 (PDF) is used.
			if (chkExportToCSV.ToggleState == Enumerations.ToggleState.On)
			{
				exportType = 1;
			}
			else if (chkExportToExcel.ToggleState == Enumerations.ToggleState.On)
			{
				exportType = 2;
			}
			else if (chkExportToHTML.ToggleState == Enumerations.ToggleState.On)
			{
				exportType = 3;
			}
			else
			{
				exportType = 4;
			}

			try
			{
				var sfd = new SaveFileDialog();
				var txtSO = new Aspose.Cells.TxtSaveOptions();

				// The semicolon separator and the encoding below are used only by the CSV save.
				txtSO.Separator = Convert.ToChar(";");

				switch (exportType)
				{
					case 1:
						// Binary, case-sensitive compare: only exactly "ASCII" selects ASCII; any
						// other value, including "ascii", gives UTF-16 Unicode.
						if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
						{
							txtSO.Encoding = Encoding.ASCII;
						}
						else
						{
							txtSO.Encoding = Encoding.Unicode;
						}

						sfd.Filter = "CSV files (*.csv)|*.csv";
						break;

					case 2:
						sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
						break;

					case 3:
						sfd.Filter = "HTML files (*.html)|*.html";
						break;

					case 4:
						sfd.Filter = "PDF files (*.pdf)|*.pdf";
						break;

					default:
						sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
						break;
				}

				sfd.FileName = "ReplaceMagic - Search and Replace export";

				// Only the grid's existence is checked; an empty grid still exports the header
				// block and column titles.
				if (Information.IsNothing(My.MyProject.Forms.frmMain.gridSearchReplace) == false)
				{
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						string fName = sfd.FileName;
						ExportLocation = fName;
						var wb = new Aspose.Cells.Workbook();
						wb.Settings.CheckExcelRestriction = false;
						wb.Worksheets.Clear();
						var ws = wb.Worksheets.Add("SearchReplace");

						// Create new data table export for the report and add columns to datatable
						var dtExport = new DataTable("SearchReplace");
						// Assumes the grid has at least six columns; with fewer, the index throws
						// and the catch block reports it.
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[0].Name.ToString(), Type.GetType("System.String"));
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[1].Name.ToString(), Type.GetType("System.String"));
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[2].Name.ToString(), Type.GetType("System.String"));
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[3].Name.ToString(), Type.GetType("System.String"));
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[4].Name.ToString(), Type.GetType("System.String"));
						dtExport.Columns.Add(My.MyProject.Forms.frmMain.gridSearchReplace.Columns[5].Name.ToString(), Type.GetType("System.String"));

						// Add rows of grid values to the export report
						DataRow dr;
						// One row is filled, added, then replaced by a fresh one, so a spare
						// detached row is left after the loop and never exported.
						dr = dtExport.NewRow();
						int intRows;
						intRows = My.MyProject.Forms.frmMain.gridSearchReplace.Rows.Count;
						int intProcRows;
						intProcRows = 0;

						// Setup and initialize the progress bar
						pbExport.Minimum = 0;
						pbExport.Value1 = 0;
						pbExport.Text = "";
						// Maximum equals the row count so the bar is full on the last row; for 120
						// rows the text ends as "120 out of 120".
						pbExport.Maximum = intRows;
						pbExport.Visible = true;
						lblExportLocation.Visible = false;
						foreach (GridViewRowInfo dgvr in My.MyProject.Forms.frmMain.gridSearchReplace.Rows)
						{
							dr[0] = RuntimeHelpers.GetObjectValue(dgvr.Cells[0].Value);
							dr[1] = RuntimeHelpers.GetObjectValue(dgvr.Cells[1].Value);
							dr[2] = RuntimeHelpers.GetObjectValue(dgvr.Cells[2].Value);
							dr[3] = RuntimeHelpers.GetObjectValue(dgvr.Cells[3].Value);
							dr[4] = RuntimeHelpers.GetObjectValue(dgvr.Cells[4].Value);
							dr[5] = RuntimeHelpers.GetObjectValue(dgvr.Cells[5].Value);
							dtExport.Rows.Add(dr);
							dr = dtExport.NewRow();

							// Checked arithmetic throws on overflow instead of wrapping, and the
							// catch block would report it.
							intProcRows = checked(intProcRows + 1);
							pbExport.Text = Conversions.ToString(intProcRows) + " out of " + Conversions.ToString(intRows);
							pbExport.Value1 = intProcRows;
							// Pumps messages every 50 rows to keep the bar repainting; with 120
							// rows this happens after rows 50 and 100.
							if (intProcRows % 50 == 0)
							{
								Application.DoEvents();
							}
						}

						// Run details fill A1 to C3, and row 4 stays blank before the table starts
						// at A5.
						ws.Cells["A1"].PutValue("ReplaceMagic - Search&Replace export");
						ws.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
						ws.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
						ws.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
						ws.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
						// Duration is the TimeSpan between the end and start times recorded in
						// MMain.
						ws.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());

						// The true argument writes the DataTable column names as a title row in
						// A5, which A5:F5 below styles bold on light blue across all six columns.
						ws.Cells.ImportDataTable(dtExport, true, "A5");
						Aspose.Cells.Range curRange = wb.Worksheets[0].Cells.CreateRange("A5:F5");
						Aspose.Cells.Style st = wb.CreateStyle();
						st.Font.IsBold = true;
						st.Pattern = BackgroundType.Solid;
						st.ForegroundColor = Color.LightBlue;
						curRange.SetStyle(st);

						ws.PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;
						wb.Worksheets[0].AutoFitColumns();

						pbExport.Text = "Saving document, please wait!";
						Application.DoEvents();

						switch (exportType)
						{
							case 1:
								{
									// Only the CSV case uses txtSO, which carries the semicolon
									// separator and the chosen encoding.
									wb.Save(fName, txtSO);
									break;
								}

							case 2:
								{
									wb.Save(fName, new Aspose.Cells.XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
									break;
								}

							case 3:
								{
									wb.Save(fName, Aspose.Cells.SaveFormat.Html);
									break;
								}

							case 4:
								{
									wb.Save(fName, Aspose.Cells.SaveFormat.Pdf);
									break;
								}

							default:
								{
									wb.Save(fName, new Aspose.Cells.XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
									break;
								}
						}

						pbExport.Text = "Done";
						Application.DoEvents();

						// The progress bar is swapped for the link only after the message box is
						// dismissed.
						Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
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
				// Sets the Visual Basic error state for the duration of the handling, then clears
				// it; only ex.Message reaches the log.
				ProjectData.SetProjectError(ex);
				{
					Interaction.MsgBox("Problem with export!", MsgBoxStyle.Exclamation, "Export issues");
					MMain.WriteToLog(ex.Message, "", "", "Search&Replace tab - Export Grid");
				}
				ProjectData.ClearProjectError();
			}
		}

		private void exporter_HTMLTableCaptionFormatting(object sender, HTMLTableCaptionFormattingEventArgs e)
		{
			e.TableCaptionElement.Styles.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Red));
			e.TableCaptionElement.Styles.Add("font-size", "200%");
			e.TableCaptionElement.Styles.Add("color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White));
			e.TableCaptionElement.Styles.Add("font-weight", "bold");
			e.CaptionText = "My Table Caption";
		}

		/// <summary>
		/// Each toggle handler acts only when its own button turns On, switching the other three
		/// Off; those Off changes fire their handlers, which then do nothing.
		/// </summary>
		private void chkExportToExcel_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToExcel.ToggleState == Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;
			}
		}

		private void chkExportToCSV_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToCSV.ToggleState == Enumerations.ToggleState.On)
			{
				chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;

			}
		}

		private void chkExportToPDF_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToPDF.ToggleState == Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
				chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
				chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;

			}
		}

		private void chkExportToHTML_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkExportToHTML.ToggleState == Enumerations.ToggleState.On)
			{
				chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
				chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;
				chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;
			}
		}

		private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The path is wrapped in quotes so that a name containing spaces reaches explorer.exe
			// as a single argument.
			System.Diagnostics.Process.Start("explorer.exe", "\"" + ExportLocation + "\"");
		}
    }
}
