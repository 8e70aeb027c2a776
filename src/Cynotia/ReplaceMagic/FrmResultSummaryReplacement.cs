/*
 * Fills a read-only dashboard from shared static counters on MMain when the form is first shown.
 * It converts the per-type byte sizes to the unit chosen by MMain.FileSize and builds four pie
 * charts: processed vs. skipped documents, kinds of changes, document types and document sizes. It
 * also writes six summary labels. The counters are only read, never reset or written, so the
 * dashboard shows whatever MMain holds at the moment Load runs. The OK button hides the form
 * instead of closing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
	public partial class FrmResultSummaryReplacement : RadForm
	{

		/// <summary>
		/// The handler runs only when the form is first shown. By then InitializeComponent has
		/// created every chart and label the handler fills, so the order of these two lines does
		/// not matter.
		/// </summary>
		public FrmResultSummaryReplacement() : base()
		{
			Load += new EventHandler(frmResultSummary_Load);
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		private void frmResultSummary_Load(System.Object sender, System.EventArgs e)
		{
			// Replaces the designer caption with the product name from MMain and the assembly's
			// product version.
			Text = "Replacement Dashboard - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
			// All sizes start at 0. If MMain.FileSize is outside 1 to 4, no case matches: the size
			// chart gets no slices, the total reads 0 and the unit stays "bytes".
			double excelSize = 0;
			double wordSize = 0;
			double powerpointSize = 0;
			double projectSize = 0;
			double visioSize = 0;
			double deciSize = 0;
			double pdfSize = 0;
			double txtSize = 0;
			double lnkSize = 0;
			string displayedType = "bytes";
			switch (MMain.FileSize)
			{
				// Unit 1 copies the raw byte counts with no rounding, so the labels show whole
				// byte values.
				case 1:
					excelSize = MMain.ExcelSizeCounter;
					wordSize = MMain.WordSizeCounter;
					powerpointSize = MMain.PowerpointSizeCounter;
					projectSize = MMain.ProjectSizeCounter;
					visioSize = MMain.VisioSizeCounter;
					deciSize = MMain.OneNoteSizeCounter;
					pdfSize = MMain.PDFSizeCounter;
					txtSize = MMain.TextSizeCounter;
					lnkSize = MMain.LNKSizeCounter;
					displayedType = "bytes";
					break;
				case 2:
					// Math.Round keeps two decimals, so 2560 bytes shows as 2.5 KBytes and 300
					// bytes as 0.29. Only a size under 0.005 of the unit becomes 0.
					excelSize = Math.Round((MMain.ExcelSizeCounter / 1024.0), 2);
					wordSize = Math.Round((MMain.WordSizeCounter / 1024.0), 2);
					powerpointSize = Math.Round((MMain.PowerpointSizeCounter / 1024.0), 2);
					projectSize = Math.Round((MMain.ProjectSizeCounter / 1024.0), 2);
					visioSize = Math.Round((MMain.VisioSizeCounter / 1024.0), 2);
					deciSize = Math.Round((MMain.OneNoteSizeCounter / 1024.0), 2);
					pdfSize = Math.Round((MMain.PDFSizeCounter / 1024.0), 2);
					txtSize = Math.Round((MMain.TextSizeCounter / 1024.0), 2);
					lnkSize = Math.Round((MMain.LNKSizeCounter / 1024.0), 2);
					displayedType = "KBytes";
					break;
				// Unit 3 divides by 1024 twice. For example, 3145728 bytes shows as 3 and 500000
				// bytes as 0.48.
				case 3:
					excelSize = Math.Round((MMain.ExcelSizeCounter / 1024.0 / 1024.0), 2);
					wordSize = Math.Round((MMain.WordSizeCounter / 1024.0 / 1024.0), 2);
					powerpointSize = Math.Round((MMain.PowerpointSizeCounter / 1024.0 / 1024.0), 2);
					projectSize = Math.Round((MMain.ProjectSizeCounter / 1024.0 / 1024.0), 2);
					visioSize = Math.Round((MMain.VisioSizeCounter / 1024.0 / 1024.0), 2);
					deciSize = Math.Round((MMain.OneNoteSizeCounter / 1024.0 / 1024.0), 2);
					pdfSize = Math.Round((MMain.PDFSizeCounter / 1024.0 / 1024.0), 2);
					txtSize = Math.Round((MMain.TextSizeCounter / 1024.0 / 1024.0), 2);
					lnkSize = Math.Round((MMain.LNKSizeCounter / 1024.0 / 1024.0), 2);
					displayedType = "MBytes";
					break;
				// Unit 4 divides by 1024 three times, so 1610612736 bytes shows as 1.5. Any type
				// under about 5368709 bytes rounds to 0 and then gets no slice in the size chart
				// below.
				case 4:
					excelSize = Math.Round((MMain.ExcelSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					wordSize = Math.Round((MMain.WordSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					powerpointSize = Math.Round((MMain.PowerpointSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					projectSize = Math.Round((MMain.ProjectSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					visioSize = Math.Round((MMain.VisioSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					deciSize = Math.Round((MMain.OneNoteSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					pdfSize = Math.Round((MMain.PDFSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					txtSize = Math.Round((MMain.TextSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					lnkSize = Math.Round((MMain.LNKSizeCounter / 1024.0 / 1024.0 / 1024.0), 2);
					displayedType = "GBytes";
					break;
			}


			PieSeries errors = new PieSeries();
			PieSeries linktypes = new PieSeries();
			PieSeries doctypes = new PieSeries();
			PieSeries docsizes = new PieSeries();

			rcvTotalError.AreaType = ChartAreaType.Pie;
			rcvTotalError.Title = "Processed vs. skipped documents";
			rcvTotalError.ChartElement.TitlePosition = TitlePosition.Top;
			rcvTotalError.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
			rcvTotalError.ShowTitle = true;
			rcvTotalError.ShowLegend = true;
			errors.LabelMode = PieLabelModes.Horizontal;
			errors.ShowLabels = true;
			errors.DrawLinesToLabels = true;
			errors.SyncLinesToLabelsColor = true;
			// Processed documents are derived as found minus skipped and floored at 0. For
			// example, 10 found and 12 skipped gives 0 rather than -2. The same clamped value
			// feeds both the chart and the label near the end.
			int goodFilesCounter = MMain.TotalDocumentsFound - MMain.BadFilesCounter;
			if (goodFilesCounter < 0)
			{
				goodFilesCounter = 0;
			}
			// Both slices are always added, even when a count is 0. The legend text carries the
			// raw count, while LabelFormat controls the slice labels.
			errors.DataPoints.Add(new PieDataPoint(goodFilesCounter, "Processed documents (" + goodFilesCounter.ToString() + ")"));
			errors.DataPoints.Add(new PieDataPoint(MMain.BadFilesCounter, "Skipped documents (" + MMain.BadFilesCounter.ToString() + ")"));
			errors.LabelFormat = "{0:P2}";
			rcvTotalError.Series.Add(errors);
			errors = null;

			rcvDocTypes.AreaType = ChartAreaType.Pie;
			rcvDocTypes.Title = "Document Types";
			rcvDocTypes.ChartElement.TitlePosition = TitlePosition.Top;
			rcvDocTypes.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
			rcvDocTypes.ShowTitle = true;
			rcvDocTypes.ShowLegend = true;
			doctypes.ShowLabels = true;
			doctypes.DrawLinesToLabels = true;
			doctypes.SyncLinesToLabelsColor = true;
			// Each document type gets a slice only when its count is positive. Unlike the change
			// chart, there is no placeholder here, so all-zero counters leave this chart with an
			// empty series.
			if (MMain.ExcelCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.ExcelCounter, "Excel (" + MMain.ExcelCounter.ToString() + ")"));
			}
			if (MMain.WordCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.WordCounter, "Word (" + MMain.WordCounter.ToString() + ")"));
			}
			if (MMain.VisioCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.VisioCounter, "Visio (" + MMain.VisioCounter.ToString() + ")"));
			}
			if (MMain.ProjectCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.ProjectCounter, "Project (" + MMain.ProjectCounter.ToString() + ")"));
			}
			if (MMain.PDFCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.PDFCounter, "PDF (" + MMain.PDFCounter.ToString() + ")"));
			}
			if (MMain.OneNoteCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.OneNoteCounter, "OneNote (" + MMain.OneNoteCounter.ToString() + ")"));
			}
			if (MMain.PowerpointCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.PowerpointCounter, "Powerpoint (" + MMain.PowerpointCounter.ToString() + ")"));
			}
			if (MMain.TextCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.TextCounter, "Text (" + MMain.TextCounter.ToString() + ")"));
			}
			if (MMain.LNKCounter > 0)
			{
				doctypes.DataPoints.Add(new PieDataPoint(MMain.LNKCounter, "Shortcuts (" + MMain.LNKCounter.ToString() + ")"));
			}
			doctypes.LabelFormat = "{0:P2}";
			rcvDocTypes.Series.Add(doctypes);
			doctypes = null;

			rcvLinkTypes.AreaType = ChartAreaType.Pie;
			rcvLinkTypes.Title = "Number of changes";
			rcvLinkTypes.ChartElement.TitlePosition = TitlePosition.Top;
			rcvLinkTypes.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
			rcvLinkTypes.ShowTitle = true;
			rcvLinkTypes.ShowLegend = true;
			linktypes.ShowLabels = true;
			linktypes.DrawLinesToLabels = true;
			linktypes.SyncLinesToLabelsColor = true;
			// Sums the hyperlink counters of eight document types; shortcuts are not part of it.
			// The same sum is written out three times (in the test, the slice value and the legend
			// text), so a change has to touch all three.
			if (MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter > 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter, "Changes in Hyperlinks (" + (MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter).ToString() + ")"));
			}
			// The OLE total covers only Excel, Word, PowerPoint and Project.
			if (MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter > 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter, "Changes in OLE Links (" + (MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter).ToString() + ")"));
			}
			// Link sources are counted for Excel and Word only, and pivot links for Excel only.
			if (MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter > 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter, "Changes in Link Sources (" + (MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter).ToString() + ")"));
			}
			if (MMain.ExcelPivotCounter > 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(MMain.ExcelPivotCounter, "Changes in Pivot Links (" + MMain.ExcelPivotCounter.ToString() + ")"));
			}

			// Unlike the other change totals, this one covers all nine types, shortcuts included.
			// It is tested with != 0 rather than > 0.
			if (MMain.ExcelOtherChanges + MMain.LNKOtherChanges + MMain.OneNoteOtherChanges + MMain.ProjectOtherChanges + MMain.PowerPointOtherChanges + MMain.PDFOtherChanges + MMain.VisioOtherChanges + MMain.WordOtherChanges + MMain.TextOtherChanges != 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(MMain.ExcelOtherChanges + MMain.LNKOtherChanges + MMain.OneNoteOtherChanges + MMain.ProjectOtherChanges + MMain.PowerPointOtherChanges + MMain.PDFOtherChanges + MMain.VisioOtherChanges + MMain.WordOtherChanges + MMain.TextOtherChanges, "Changes in other areas (" + (MMain.ExcelOtherChanges + MMain.LNKOtherChanges + MMain.OneNoteOtherChanges + MMain.ProjectOtherChanges + MMain.PowerPointOtherChanges + MMain.PDFOtherChanges + MMain.VisioOtherChanges + MMain.WordOtherChanges + MMain.TextOtherChanges).ToString() + ")"));
			}
			// If none of the five change totals added a slice, a single zero-valued slice is added
			// so that the legend still reads "No changes done (0)".
			if (linktypes.DataPoints.Count == 0)
			{
				linktypes.DataPoints.Add(new PieDataPoint(0, "No changes done (0)"));
			}
			linktypes.LabelFormat = "{0:P2}";
			rcvLinkTypes.Series.Add(linktypes);
			linktypes = null;

			rcvDocsSize.AreaType = ChartAreaType.Pie;
			// The title takes the unit picked by the FileSize switch, so the title always matches
			// the scale of the slice values.
			rcvDocsSize.Title = "Document Size in " + displayedType;
			rcvDocsSize.ChartElement.TitlePosition = TitlePosition.Top;
			rcvDocsSize.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
			rcvDocsSize.ShowTitle = true;
			rcvDocsSize.ShowLegend = true;
			docsizes.ShowLabels = true;
			docsizes.DrawLinesToLabels = true;
			docsizes.SyncLinesToLabelsColor = true;
			// A size slice appears only when its value is positive after rounding. The legend
			// shows the rounded value through double.ToString, so its decimal separator follows
			// the current culture.
			if (excelSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(excelSize, "Excel Size (" + excelSize.ToString() + ")"));
			}
			if (wordSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(wordSize, "Word Size (" + wordSize.ToString() + ")"));
			}
			if (powerpointSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(powerpointSize, "Powerpoint Size (" + powerpointSize.ToString() + ")"));
			}
			if (visioSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(visioSize, "Visio Size (" + visioSize.ToString() + ")"));
			}
			if (projectSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(projectSize, "Project Size (" + projectSize.ToString() + ")"));
			}
			if (deciSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(deciSize, "OneNote Size (" + deciSize.ToString() + ")"));
			}
			if (pdfSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(pdfSize, "PDF Size (" + pdfSize.ToString() + ")"));
			}
			if (txtSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(txtSize, "Text Size (" + txtSize.ToString() + ")"));
			}
			if (lnkSize > 0)
			{
				docsizes.DataPoints.Add(new PieDataPoint(lnkSize, "Shortcuts Size (" + lnkSize.ToString() + ")"));
			}
			docsizes.LabelFormat = "{0:P2}";
			rcvDocsSize.Series.Add(docsizes);
			docsizes = null;

			lblProcessedDocuments.Text = "Processed docs: " + goodFilesCounter.ToString();
			// The label prefix is "Total docs", which replaces the designer's "Found docs" text.
			// The count shown is the raw found total, not the clamped processed count.
			lblFoundDocuments.Text = "Total docs: " + MMain.TotalDocumentsFound.ToString();
			string timeUnit = "";
			// The stored processing time is a string. The seconds case and the default case
			// display it exactly as stored.
			string processingTime = MMain.TotalProcessingTime;
			// An unknown DashboardTime falls back to seconds and shows the stored time unchanged.
			switch (MMain.DashboardTime)
			{
				case 1:
					timeUnit = "seconds";
					break;
				case 2:
					timeUnit = "minutes";
					// Only the shown value is converted; the shared MMain.TotalProcessingTime stays
					// in seconds, so every Load shows the same time. 5400 seconds shows as 90.
					processingTime = Math.Round(Convert.ToDecimal(MMain.TotalProcessingTime) / 60, 2).ToString();
					break;
				case 3:
					timeUnit = "hours";
					// Hours divide by 3600 and round to two places, so 5400 seconds shows as 1.5.
					// Convert.ToDecimal parses with the current culture and throws on non-numeric
					// text. This happens before the try below, so that exception is not caught
					// there.
					processingTime = Math.Round(Convert.ToDecimal(MMain.TotalProcessingTime) / 3600, 2).ToString();
					break;
				default:
					timeUnit = "seconds";
					break;
			}
			// In the seconds paths, processingTime.ToString() throws when the stored time is null,
			// and the catch turns that into the stopped message. In the minutes and hours paths,
			// Convert.ToDecimal(null) yields 0, so a null time shows as 0 instead.
			try
			{
				lblProcessingTime.Text = "Processing time: " + processingTime.ToString() + " " + timeUnit;
			}
			catch (Exception)
			{
				lblProcessingTime.Text = "Processing STOPPED!";
			}
			lblNumberOfErrors.Text = "Skipped docs: " + MMain.BadFilesCounter.ToString();
			// "NO CHECK" appears only when both flags are false. If either flag is true, the
			// global broken-link count is shown, even when it is 0.
			if (!MMain.HyperlinkExists & !MMain.CheckBrokenLinks)
			{
				lblNumberOfBrokenLinks.Text = "Broken links: NO CHECK";
			}
			else
			{
				lblNumberOfBrokenLinks.Text = "Broken links: " + MMain.BrokenLinksCounterGlobal.ToString();
			}
			// This sums the already rounded per-type sizes, so it can differ from converting the
			// raw total by a few hundredths: 600 bytes of each of three types in KBytes give
			// 0.59 + 0.59 + 0.59 = 1.77, while 1800 / 1024 is about 1.76.
			lblTotalDocumentSize.Text = "Documents size: " + Convert.ToString(excelSize + wordSize + powerpointSize + visioSize + projectSize + deciSize + pdfSize + txtSize + lnkSize) + " " + displayedType + "";
		}

		/// <summary>
		/// Hides the form without closing or disposing it, so its charts and labels stay as built.
		/// The btnOK property setter attaches this handler. The same button is the form's
		/// CancelButton with DialogResult.Cancel, so pressing Esc also reaches it.
		/// </summary>
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			this.Hide();
		}
	}
}
