/*
 * Shows a print preview of the PDF document behind a RadPrintDocument and lets the user pick
 * orientation, open settings and watermark dialogs, page through the document and print. The
 * constructor resolves the document from the print document's AssociatedObject. Every change then
 * goes through UpdatePreview, which refreshes the labels and re-renders the current page. Each
 * render sets CurrentPage, a PreviewPrintController and a CurrentPage print range on the shared
 * printDocument. Printing replaces the controller, resets the range to AllPages and copies the
 * chosen page and orientation mode back before calling Print.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A themed dialog hidden from the toolbox. Its state is the document being previewed, the
    /// print document that renders it, and a 1-based page cursor.
    /// </summary>
    [ToolboxItem(false)]
    /// <exclude/>
    public class PdfPrintPreviewDialog : RadForm
    {
        /// <summary>
        /// Multiplier applied to inch values when the current region uses metric units.
        /// </summary>
        private const float InchToCentimeters = 2.54f;

        /// <summary>
        /// Created anew by CreatePrintDialog on every Print click; null until the first click.
        /// </summary>
        private PrintDialog printDialog;
        /// <summary>
        /// Created anew by CreateWatermarkDialog on every Watermark click; null until the first
        /// click.
        /// </summary>
        private WatermarkPreviewDialog watermarkDialog;
        private RadFixedDocument fixedDocument;
        /// <summary>
        /// Shared with the caller; this dialog changes its CurrentPage, SelectionLength,
        /// PrintRange, PrintController, Landscape and AutoPortraitLandscape.
        /// </summary>
        private RadPrintDocument printDocument;
        /// <summary>
        /// 1-based page number; pages are read with index currentPage - 1, and the navigation
        /// handlers keep it between 1 and the page count.
        /// </summary>
        private int currentPage = 1;

        private System.ComponentModel.IContainer components;
        protected RadGroupBox radGroupBoxPreview;
        protected RadTrackBar radTrackBarPages;
        protected RadButton radButtonPrevious;
        protected RadButton radButtonNext;
        protected RadPanel printPreviewControl;
        protected RadLabel radLabelPaperSize;
        protected RadLabel radLabelScale;
        protected RadGroupBox radGroupBoxOrientation;
        protected RadRadioButton radRadioButtonAuto;
        protected RadRadioButton radRadioButtonLandscape;
        protected RadRadioButton radRadioButtonPortrait;
        protected RadGroupBox radGroupBoxSettings;
        protected RadButton radButtonSettings;
        protected RadButton radButtonWatermark;
        protected RadButton radButtonPrint;
        protected RadButton radButtonCancel;
        protected RadLabel radLabelCurrentPage;

        /// <summary>
        /// Holds the dialog from the most recent Print click, or null if Print was never clicked.
        /// </summary>
        [Browsable(false)]
        public PrintDialog PrintDialog 
        { 
            get { return printDialog; }
        }

        /// <summary>
        /// Holds the dialog from the most recent Watermark click, or null if it was never opened.
        /// </summary>
        [Browsable(false)]
        public WatermarkPreviewDialog WatermarkDialog 
         { 
            get { return watermarkDialog; } 
        }

        public PdfPrintPreviewDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The document comes from a RadPdfViewer first, then from a RadPdfViewerElement; any other
        /// AssociatedObject leaves it null.
        /// </summary>
        public PdfPrintPreviewDialog(RadPrintDocument printDocument)
            : this()
        {
            RadPdfViewerElement viewer = printDocument.AssociatedObject as RadPdfViewerElement;
            RadPdfViewer pdfViewer = printDocument.AssociatedObject as RadPdfViewer;

            this.fixedDocument = pdfViewer != null ? pdfViewer.Document : (viewer != null ? viewer.Document : null);
            this.printDocument = printDocument;

            // Settings stays enabled only when the associated object actually supplies a settings
            // dialog for this print document.
            if (this.printDocument != null && this.printDocument.AssociatedObject != null && printDocument.AssociatedObject.GetSettingsDialog(this.printDocument) != null)
            {
                this.radButtonSettings.Enabled = true;
            }
            else
            {
                this.radButtonSettings.Enabled = false;
            }

            // Paging controls are useful only with two or more pages.
            if (this.fixedDocument != null && this.fixedDocument.Pages.Count > 1)
            {
                this.radTrackBarPages.Enabled = this.radButtonPrevious.Enabled = this.radButtonNext.Enabled = true;
            }
            else
            {
                this.radTrackBarPages.Enabled = this.radButtonPrevious.Enabled = this.radButtonNext.Enabled = false;
            }

            // Without a document the dialog reports Abort and skips localization and preview, so
            // later handlers must not assume a document.
            if (this.fixedDocument == null)
            {
                this.DialogResult = DialogResult.Abort;
                return;
            }

            // Landscape shows as selected only when the document is landscape and automatic
            // orientation is off; otherwise the designer's Auto selection stays.
            this.radRadioButtonLandscape.ToggleState = ((this.printDocument.Landscape == true && this.printDocument.AutoPortraitLandscape == false)) ? Enumerations.ToggleState.On : Enumerations.ToggleState.Off;
            this.LocalizeDialog();
            this.UpdatePreview();
        }

        /// <summary>
        /// The Material theme uses larger, taller controls, so the designer layout is replaced here
        /// once the theme is known.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (TelerikHelper.IsMaterialTheme(this.ThemeName))
            {
                this.ClientSize = new Size(317, 598);

                this.radGroupBoxPreview.Location = new Point(4, 3);
                this.radGroupBoxPreview.Size = new Size(308, 432);

                this.radButtonPrevious.Location = new Point(16, 389);
                this.radButtonPrevious.Size = new Size(24, 36);
                radButtonPrevious.ButtonElement.Padding = Padding.Empty;

                this.radButtonNext.Location = new Point(271, 389);
                this.radButtonNext.Size = new Size(24, 36);
                this.radButtonNext.ButtonElement.Padding = Padding.Empty;

                this.radLabelCurrentPage.Location = new Point(46, 412);
                this.radLabelCurrentPage.Size = new Size(225, 18);

                this.radTrackBarPages.Location = new Point(46, 389);
                this.radTrackBarPages.Size = new Size(219, 16);

                this.printPreviewControl.Location = new Point(5, 45);
                this.printPreviewControl.Size = new Size(296, 338);

                this.radLabelPaperSize.Location = new Point(8, 21);
                this.radLabelPaperSize.Size = new Size(117, 21);
                this.radLabelScale.Location = new Point(215, 21);
                this.radLabelScale.Size = new Size(85, 21);

                this.radGroupBoxOrientation.Location = new Point(4, 441);
                this.radGroupBoxOrientation.Size = new Size(141, 109);

                this.radRadioButtonAuto.Location = new Point(8, 25);
                this.radRadioButtonAuto.Size = new Size(57, 22);
                this.radRadioButtonLandscape.Location = new Point(8, 77);
                this.radRadioButtonLandscape.Size = new Size(97, 22);
                this.radRadioButtonPortrait.Location = new Point(8, 51);
                this.radRadioButtonPortrait.Size = new Size(75, 22);

                this.radButtonWatermark.Location = new Point(6, 23);
                this.radButtonWatermark.Size = new Size(147, 36);

                this.radButtonSettings.Location = new Point(6, 67);
                this.radButtonSettings.Size = new Size(147, 36);

                this.radButtonPrint.Location = new Point(126, 558);
                this.radButtonPrint.Size = new Size(80, 36);

                this.radButtonCancel.Location = new Point(212, 558);
                this.radButtonCancel.Size = new Size(100, 36);

                this.radGroupBoxSettings.Location = new Point(151, 441);
                this.radGroupBoxSettings.Size = new Size(161, 109);
            }
        }

        /// <summary>
        /// Pushes the form's theme down to every child control so they match after a theme switch.
        /// </summary>
        protected override void OnThemeChanged()
        {
            base.OnThemeChanged();

            ThemeResolutionService.ApplyThemeToControlTree(this, this.ThemeName);
        }

        /// <summary>
        /// Virtual so subclasses can supply other texts; all strings come from the PDF viewer
        /// localization provider.
        /// </summary>
        protected virtual void LocalizeDialog()
        {
            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewFormTitle");

            this.radGroupBoxPreview.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewGroupBoxPreview");
            this.radGroupBoxSettings.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewGroupBoxSettings");
            this.radGroupBoxOrientation.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewGroupBoxOrientation");

            this.radButtonCancel.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewButtonCancel");
            this.radButtonPrint.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewButtonPrint");
            this.radButtonSettings.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewButtonSettings");
            this.radButtonWatermark.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewButtonWatermark");
            this.radRadioButtonPortrait.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewRadioPortrait");
            this.radRadioButtonLandscape.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewRadioLandscape");
            this.radRadioButtonAuto.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewRadioAuto");
        }

        /// <summary>
        /// Returns early when there are no pages, so the steps below can index the page at
        /// currentPage - 1. UpdateCurrentPageText must run after UpdatePagePreview, because it
        /// reads printDocument.CurrentPage, which is set there.
        /// </summary>
        private void UpdatePreview()
        {
            if (this.fixedDocument == null || this.fixedDocument.Pages.Count == 0)
            {
                return;
            }

            this.UpdateScaleLabelText();
            this.UpdatePaperSizeText();

            this.UpdatePagePreview();

            this.UpdateCurrentPageText();
        }

        protected virtual void UpdateCurrentPageText()
        {
            this.radLabelCurrentPage.Text = string.Format(
                LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewLabelCurrentPage"),
                this.printDocument.CurrentPage, this.fixedDocument.Pages.Count);
        }

        /// <summary>
        /// Renders only the current page by limiting the print job to one page, then captures it
        /// with a PreviewPrintController.
        /// </summary>
        protected virtual void UpdatePagePreview()
        {
            printDocument.CurrentPage = this.currentPage;
            printDocument.SelectionLength = 1;
            printDocument.PrinterSettings.PrintRange = PrintRange.CurrentPage;

            // Create a print controller that renders the pages for preview.
            PreviewPrintController controller = new PreviewPrintController();

            // This replaces any controller set earlier, so each code path that prints must install
            // its own controller first.
            printDocument.PrintController = controller;

            // In Auto mode orientation follows the page shape. For example, a page 792 wide and
            // 612 high is wider than tall, so Landscape becomes true.
            if (this.radRadioButtonAuto.IsChecked)
            {
                RadPdfViewerElement viewer = printDocument.AssociatedObject as RadPdfViewerElement;
                RadPdfViewer pdfViewer = printDocument.AssociatedObject as RadPdfViewer;

                var fixedDocument = pdfViewer != null ? pdfViewer.Document : (viewer != null ? viewer.Document : null);

                var currentPage = fixedDocument.Pages[this.currentPage - 1];
                bool landscape = (currentPage.ActualHeight < currentPage.ActualWidth);
                printDocument.Landscape = landscape;
            }

            // Call 'Print' to draw the page that will be printed
            // into the controller class.
            printDocument.Print();

            // Image that preview the page.
            Image img = controller.GetPreviewPageInfo()[0].Image;

            Size size = img.Size;

            // Uses the smaller ratio so the page fits inside the panel with its proportions kept.
            // For example, an 850x1100 image in a 275x338 panel gives ratios 0.3235 and 0.3073;
            // 0.3073 wins, and the bitmap is 261x338.
            float imageScale = Math.Min((float)this.printPreviewControl.Width / size.Width,
                (float)this.printPreviewControl.Height / size.Height);

            Bitmap bmp = new Bitmap((int)(size.Width * imageScale), (int)(size.Height * imageScale));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // White page background with a dark gray border; the border rectangle is one pixel
                // smaller so its right and bottom edges stay inside the bitmap.
                g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, bmp.Size));
                g.DrawRectangle(Pens.DarkGray, new Rectangle(Point.Empty, new Size(bmp.Size.Width - 1, bmp.Size.Height - 1)));

                // DrawImage at a point uses the image's DPI, so the scale also includes the ratio
                // of image resolution to bitmap resolution to fill the bitmap.
                g.ScaleTransform(imageScale * img.HorizontalResolution / bmp.HorizontalResolution,
                    imageScale * img.VerticalResolution / bmp.HorizontalResolution);

                g.DrawImage(img, Point.Empty);
            }

            // The old preview bitmap is disposed before it is replaced, so repeated refreshes do
            // not pile up undisposed images.
            if (this.printPreviewControl.BackgroundImage != null)
            {
                this.printPreviewControl.BackgroundImage.Dispose();
            }

            this.printPreviewControl.BackgroundImage = bmp;

            this.printPreviewControl.Invalidate();
        }

        /// <summary>
        /// PaperSize is in hundredths of an inch, so dividing by 100 gives inches. When not
        /// landscape the first value is the height. For example, 850x1100 portrait gives 11 x 8.5
        /// inches, or 27.94 x 21.59 cm in a metric region.
        /// </summary>
        protected virtual void UpdatePaperSizeText()
        {
            PaperSize paperSize = printDocument.PaperSize;

            if (paperSize != null)
            {
                float printerX = (this.printDocument.Landscape == false) ? paperSize.Height / 100f: paperSize.Width / 100f;
                float printerY = (this.printDocument.Landscape == false) ? paperSize.Width / 100f : paperSize.Height / 100f;
                string format = string.Empty;

                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    printerX *= InchToCentimeters;
                    printerY *= InchToCentimeters;
                    format = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewLabelPageSizeCm");
                }
                else
                {
                    format = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewLabelPageSizeInches");
                }

                this.radLabelPaperSize.Text = string.Format(format, printerX, printerY);
            }
        }

        /// <summary>
        /// Estimates the print scale as the printable area divided by the page size. For example,
        /// 850x1100 bounds with 100 margins on every side and no header or footer leave 650x900.
        /// Against a 612x792 page the ratios are 1.062 and 1.136, so the label shows 106.
        /// </summary>
        protected virtual void UpdateScaleLabelText()
        {
            Rectangle bounds = this.printDocument.DefaultPageSettings.Bounds;
            Margins margins = this.printDocument.DefaultPageSettings.Margins;
            // Header space counts only when at least one of the three header texts is set; footers
            // follow the same rule below.
            int headerHeight = string.IsNullOrEmpty(this.printDocument.RightHeader) &&
                string.IsNullOrEmpty(this.printDocument.LeftHeader) &&
                string.IsNullOrEmpty(this.printDocument.MiddleHeader) ? 0 : this.printDocument.HeaderHeight;
            int footerHeight = string.IsNullOrEmpty(this.printDocument.RightFooter) &&
                string.IsNullOrEmpty(this.printDocument.LeftFooter) &&
                string.IsNullOrEmpty(this.printDocument.MiddleFooter) ? 0 : this.printDocument.FooterHeight;

            int newX = margins.Left;
            int newY = headerHeight + margins.Top;

            int height = bounds.Height;
            height -= (headerHeight + footerHeight + margins.Top + margins.Bottom);
            int width = bounds.Width;
            width -= (margins.Left + margins.Right);

            var newPoint = new Rectangle(newX, newY, width, height);
            
            double scaleX = newPoint.Width / this.fixedDocument.Pages[this.currentPage - 1].ActualWidth;
            double scaleY = newPoint.Height / this.fixedDocument.Pages[this.currentPage - 1].ActualHeight;
            // The smaller ratio is the one that fits the page in both directions; the percentage
            // is truncated, not rounded.
            double scale = Math.Min(scaleX, scaleY);

            this.radLabelScale.Text = string.Format(
                LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewLabelScale"), (int)(scale * 100));
        }

        /// <summary>
        /// Virtual factory called on every Print click, so overrides can change which print ranges
        /// and options the user is offered.
        /// </summary>
        protected virtual PrintDialog CreatePrintDialog()
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowPrintToFile = true;
            printDialog.AllowCurrentPage = true;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = true;
            printDialog.UseEXDialog = true;

            return printDialog;
        }

        /// <summary>
        /// Virtual factory called on every Watermark click; the dialog gets the same print document
        /// the preview renders.
        /// </summary>
        protected virtual WatermarkPreviewDialog CreateWatermarkDialog()
        {
            WatermarkPreviewDialog watermarkDialog = new WatermarkPreviewDialog(this.printDocument);

            return watermarkDialog;
        }

        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            this.OnShowPrintDialog();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void radButtonWatermark_Click(object sender, EventArgs e)
        {
            this.OnShowWatermarkDialog();
        }

        private void radButtonSettings_Click(object sender, EventArgs e)
        {
            this.OnShowPrintSettingsDialog();
        }

        /// <summary>
        /// Resets the range to AllPages before showing the dialog, so it does not open with the
        /// single-page range left by the preview.
        /// </summary>
        protected virtual void OnShowPrintDialog()
        {
            if (this.printDocument == null)
            {
                return;
            }

            this.printDialog = this.CreatePrintDialog();
            this.printDialog.Document = this.printDocument;
            this.printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;            

            // Swaps out the preview controller from UpdatePagePreview, so the real print goes to
            // the printer with a progress dialog.
            this.printDocument.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());

            if (this.printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The orientation mode, current page and one-page selection are copied onto
                    // the document just before printing, so page-based ranges refer to the page
                    // being previewed.
                    this.printDocument.AutoPortraitLandscape = this.radRadioButtonAuto.IsChecked;
                    this.printDocument.CurrentPage = this.currentPage;
                    this.printDocument.SelectionLength = 1;
                    this.printDocument.Print();
                }
                catch (Exception ex)
                {
                    // RadMessageBox's theme is shared state, so the error box borrows this form's
                    // theme and the previous theme is restored afterwards.
                    string stored = RadMessageBox.ThemeName;
                    RadMessageBox.SetThemeName(this.ThemeName);

                    RadMessageBox.Show(ex.Message, LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PrintPreviewPrintError"), MessageBoxButtons.OK, RadMessageIcon.Error);

                    RadMessageBox.SetThemeName(stored);
                }
            }

            // Runs whether the user confirmed, cancelled or printing failed, leaving the document
            // on AllPages.
            if (this.printDocument != null)
            {
                this.printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
            }            
        }

        /// <summary>
        /// Only an OK result forces AllPages and a fresh preview. The radio states are re-read from
        /// the document afterwards in every case.
        /// </summary>
        protected virtual void OnShowPrintSettingsDialog()
        {
            if (this.printDocument == null)
            {
                return;
            }

            var form = this.printDocument.AssociatedObject.GetSettingsDialog(this.printDocument);

            if (form is RadForm)
            {
                (form as RadForm).ThemeName = this.ThemeName;
            }

            if (form.ShowDialog() == DialogResult.OK)
            {
                printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
                this.UpdatePreview();
            }

            // Landscape shows as selected only when the document is landscape and not in auto
            // mode; Auto mirrors AutoPortraitLandscape.
            this.radRadioButtonLandscape.ToggleState = ((this.printDocument.Landscape == true) && (this.printDocument.AutoPortraitLandscape == false)) ? Enumerations.ToggleState.On : Enumerations.ToggleState.Off;
            this.radRadioButtonAuto.ToggleState = ((this.printDocument.AutoPortraitLandscape == true)) ? Enumerations.ToggleState.On : Enumerations.ToggleState.Off;
        }

        /// <summary>
        /// The watermark dialog is rebuilt each time and themed like this form; the preview is
        /// refreshed only on OK.
        /// </summary>
        protected virtual void OnShowWatermarkDialog()
        {
            if (this.printDocument == null)
            {
                return;
            }

            this.watermarkDialog = this.CreateWatermarkDialog();

            this.watermarkDialog.ThemeName = this.ThemeName;

            if (this.watermarkDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
                this.UpdatePreview();
            }
        }

        /// <summary>
        /// Wired to both the Portrait and Landscape radios; the Landscape radio's state decides the
        /// orientation. Choosing landscape also turns off automatic orientation.
        /// </summary>
        private void radRadioButtonPortrait_CheckStateChanged(object sender, EventArgs e)
        {
            this.printDocument.Landscape = this.radRadioButtonLandscape.IsChecked;
            if (this.printDocument.Landscape == true)
            {
                printDocument.AutoPortraitLandscape = false;
            }
            UpdatePreview();
        }

        /// <summary>
        /// Copies the Auto radio's state to the document and re-renders so the preview shows the
        /// new orientation.
        /// </summary>
        private void radRadioButtonAuto_CheckStateChanged(object sender, EventArgs e)
        {
            this.printDocument.AutoPortraitLandscape = this.radRadioButtonAuto.IsChecked;
            UpdatePreview();
        }

        /// <summary>
        /// Snaps the track bar to the nearest page. With 5 pages and Maximum 100 the step is 25 and
        /// the half step 12.5. A value of 40 gives 3 half steps, odd, rounded up to 4, so page 3,
        /// and the bar snaps to 50. A value of 30 gives 2, so page 2.
        /// </summary>
        private void radTrackBarPages_MouseUp(object sender, MouseEventArgs e)
        {
            int pages = fixedDocument.Pages.Count;
            if (pages <= 1)
            {
                return;
            }

            float valueStep = this.radTrackBarPages.Maximum / (pages - 1);//Calculates the difference between two consecutive pages.
            float halfWay = valueStep / 2;//Calculates whether to step forward the page or to step back.

            int convertedValue = (int)(this.radTrackBarPages.Value / halfWay);

            // Round an odd half-step count up to the next page.
            if ((convertedValue % 2) != 0)
            {
                convertedValue += 1;
            }

            this.currentPage = 1 + convertedValue / 2;//Converts the result back to a page number.
            // The snapped value maps pages evenly over 0 to 100, matching the Maximum set in
            // InitializeComponent.
            this.radTrackBarPages.Value = 100f * (this.currentPage - 1) / (pages - 1);

            this.UpdatePreview();
        }

        /// <summary>
        /// Clamps at page 1 and moves the track bar to the matching position. For example, with 5
        /// pages, going from page 3 to page 2 sets the value to 25.
        /// </summary>
        private void radButtonPrevious_Click(object sender, EventArgs e)
        {
            if (this.fixedDocument.Pages.Count <= 1)
            {
                return;
            }

            this.currentPage = Math.Max(1, this.currentPage - 1);
            this.radTrackBarPages.Value = 100f * (this.currentPage - 1) / (this.fixedDocument.Pages.Count - 1);

            this.UpdatePreview();
        }


        /// <summary>
        /// Clamps at the last page. For example, with 5 pages, going from page 4 to page 5 sets the
        /// track bar to 100.
        /// </summary>
        private void radButtonNext_Click(object sender, EventArgs e)
        {
            if (this.fixedDocument.Pages.Count <= 1)
            {
                return;
            }

            this.currentPage = Math.Min(this.fixedDocument.Pages.Count, this.currentPage + 1);
            this.radTrackBarPages.Value = 100f * (this.currentPage - 1) / (this.fixedDocument.Pages.Count - 1);

            this.UpdatePreview();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the default layout, which OnLoad replaces for the Material theme. Auto starts
        /// checked, and the track bar's Maximum of 100 is the range the paging math assumes.
        /// Landscape and Portrait share one CheckStateChanged handler, and the preview panel's
        /// border is collapsed so only the drawn page border shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.radGroupBoxPreview = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonPrevious = new Telerik.WinControls.UI.RadButton();
            this.radButtonNext = new Telerik.WinControls.UI.RadButton();
            this.radLabelCurrentPage = new Telerik.WinControls.UI.RadLabel();
            this.radTrackBarPages = new Telerik.WinControls.UI.RadTrackBar();
            this.printPreviewControl = new Telerik.WinControls.UI.RadPanel();
            this.radLabelPaperSize = new Telerik.WinControls.UI.RadLabel();
            this.radLabelScale = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxOrientation = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButtonAuto = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonLandscape = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonPortrait = new Telerik.WinControls.UI.RadRadioButton();
            this.radButtonWatermark = new Telerik.WinControls.UI.RadButton();
            this.radButtonSettings = new Telerik.WinControls.UI.RadButton();
            this.radButtonPrint = new Telerik.WinControls.UI.RadButton();
            this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.radGroupBoxSettings = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPreview)).BeginInit();
            this.radGroupBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCurrentPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBarPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPreviewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPaperSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxOrientation)).BeginInit();
            this.radGroupBoxOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonLandscape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonPortrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWatermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSettings)).BeginInit();
            this.radGroupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBoxPreview
            // 
            this.radGroupBoxPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxPreview.Controls.Add(this.radButtonPrevious);
            this.radGroupBoxPreview.Controls.Add(this.radButtonNext);
            this.radGroupBoxPreview.Controls.Add(this.radLabelCurrentPage);
            this.radGroupBoxPreview.Controls.Add(this.radTrackBarPages);
            this.radGroupBoxPreview.Controls.Add(this.printPreviewControl);
            this.radGroupBoxPreview.Controls.Add(this.radLabelPaperSize);
            this.radGroupBoxPreview.Controls.Add(this.radLabelScale);
            this.radGroupBoxPreview.HeaderText = "Preview";
            this.radGroupBoxPreview.Location = new System.Drawing.Point(2, 3);
            this.radGroupBoxPreview.Name = "radGroupBoxPreview";
            this.radGroupBoxPreview.Size = new System.Drawing.Size(287, 440);
            this.radGroupBoxPreview.TabIndex = 0;
            this.radGroupBoxPreview.Text = "Preview";
            // 
            // radButtonPrevious
            // 
            this.radButtonPrevious.Location = new System.Drawing.Point(6, 389);
            this.radButtonPrevious.Name = "radButtonPrevious";
            this.radButtonPrevious.Size = new System.Drawing.Size(24, 24);
            this.radButtonPrevious.TabIndex = 2;
            this.radButtonPrevious.Text = "<";
            this.radButtonPrevious.Click += new System.EventHandler(this.radButtonPrevious_Click);
            // 
            // radButtonNext
            // 
            this.radButtonNext.Location = new System.Drawing.Point(257, 389);
            this.radButtonNext.Name = "radButtonNext";
            this.radButtonNext.Size = new System.Drawing.Size(24, 24);
            this.radButtonNext.TabIndex = 2;
            this.radButtonNext.Text = ">";
            this.radButtonNext.Click += new System.EventHandler(this.radButtonNext_Click);
            // 
            // radLabelCurrentPage
            // 
            this.radLabelCurrentPage.AutoSize = false;
            this.radLabelCurrentPage.Location = new System.Drawing.Point(46, 416);
            this.radLabelCurrentPage.Name = "radLabelCurrentPage";
            this.radLabelCurrentPage.Size = new System.Drawing.Size(193, 18);
            this.radLabelCurrentPage.TabIndex = 4;
            this.radLabelCurrentPage.Text = "radLabel3";
            this.radLabelCurrentPage.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radTrackBarPages
            // 
            this.radTrackBarPages.Location = new System.Drawing.Point(35, 393);
            this.radTrackBarPages.Maximum = 100F;
            this.radTrackBarPages.Name = "radTrackBarPages";
            this.radTrackBarPages.Size = new System.Drawing.Size(216, 16);
            this.radTrackBarPages.TabIndex = 3;
            this.radTrackBarPages.Text = "radTrackBar1";
            this.radTrackBarPages.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.radTrackBarPages.MouseUp += new System.Windows.Forms.MouseEventHandler(this.radTrackBarPages_MouseUp);
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.BackColor = System.Drawing.Color.Transparent;
            this.printPreviewControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.printPreviewControl.Location = new System.Drawing.Point(8, 45);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.RootElement.EnableElementShadow = false;
            this.printPreviewControl.Size = new System.Drawing.Size(275, 338);
            this.printPreviewControl.TabIndex = 2;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.printPreviewControl.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radLabelPaperSize
            // 
            this.radLabelPaperSize.Location = new System.Drawing.Point(8, 21);
            this.radLabelPaperSize.Name = "radLabelPaperSize";
            this.radLabelPaperSize.Size = new System.Drawing.Size(88, 18);
            this.radLabelPaperSize.TabIndex = 1;
            this.radLabelPaperSize.Text = "9.3 x 11.7 Inches";
            // 
            // radLabelScale
            // 
            this.radLabelScale.Location = new System.Drawing.Point(213, 21);
            this.radLabelScale.Name = "radLabelScale";
            this.radLabelScale.Size = new System.Drawing.Size(65, 18);
            this.radLabelScale.TabIndex = 0;
            this.radLabelScale.Text = "Scale: 100%";
            // 
            // radGroupBoxOrientation
            // 
            this.radGroupBoxOrientation.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxOrientation.Controls.Add(this.radRadioButtonAuto);
            this.radGroupBoxOrientation.Controls.Add(this.radRadioButtonLandscape);
            this.radGroupBoxOrientation.Controls.Add(this.radRadioButtonPortrait);
            this.radGroupBoxOrientation.HeaderText = "Orientation";
            this.radGroupBoxOrientation.Location = new System.Drawing.Point(2, 449);
            this.radGroupBoxOrientation.Name = "radGroupBoxOrientation";
            this.radGroupBoxOrientation.Size = new System.Drawing.Size(138, 108);
            this.radGroupBoxOrientation.TabIndex = 0;
            this.radGroupBoxOrientation.Text = "Orientation";
            // 
            // radRadioButtonAuto
            // 
            this.radRadioButtonAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radRadioButtonAuto.Location = new System.Drawing.Point(8, 25);
            this.radRadioButtonAuto.Name = "radRadioButtonAuto";
            this.radRadioButtonAuto.Size = new System.Drawing.Size(44, 18);
            this.radRadioButtonAuto.TabIndex = 1;
            this.radRadioButtonAuto.Text = "Auto";
            this.radRadioButtonAuto.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radRadioButtonLandscape
            // 
            this.radRadioButtonLandscape.Location = new System.Drawing.Point(8, 77);
            this.radRadioButtonLandscape.Name = "radRadioButtonLandscape";
            this.radRadioButtonLandscape.Size = new System.Drawing.Size(73, 18);
            this.radRadioButtonLandscape.TabIndex = 0;
            this.radRadioButtonLandscape.TabStop = false;
            this.radRadioButtonLandscape.Text = "Landscape";
            this.radRadioButtonLandscape.CheckStateChanged += new System.EventHandler(this.radRadioButtonPortrait_CheckStateChanged);
            // 
            // radRadioButtonPortrait
            // 
            this.radRadioButtonPortrait.Location = new System.Drawing.Point(8, 51);
            this.radRadioButtonPortrait.Name = "radRadioButtonPortrait";
            this.radRadioButtonPortrait.Size = new System.Drawing.Size(57, 18);
            this.radRadioButtonPortrait.TabIndex = 0;
            this.radRadioButtonPortrait.TabStop = false;
            this.radRadioButtonPortrait.Text = "Portrait";
            this.radRadioButtonPortrait.CheckStateChanged += new System.EventHandler(this.radRadioButtonPortrait_CheckStateChanged);
            // 
            // radButtonWatermark
            // 
            this.radButtonWatermark.Location = new System.Drawing.Point(5, 26);
            this.radButtonWatermark.Name = "radButtonWatermark";
            this.radButtonWatermark.Size = new System.Drawing.Size(133, 24);
            this.radButtonWatermark.TabIndex = 0;
            this.radButtonWatermark.Text = "Watermark ...";
            this.radButtonWatermark.Click += new System.EventHandler(this.radButtonWatermark_Click);
            // 
            // radButtonSettings
            // 
            this.radButtonSettings.Location = new System.Drawing.Point(5, 69);
            this.radButtonSettings.Name = "radButtonSettings";
            this.radButtonSettings.Size = new System.Drawing.Size(133, 24);
            this.radButtonSettings.TabIndex = 0;
            this.radButtonSettings.Text = "Print Settings ...";
            this.radButtonSettings.Click += new System.EventHandler(this.radButtonSettings_Click);
            // 
            // radButtonPrint
            // 
            this.radButtonPrint.Location = new System.Drawing.Point(123, 563);
            this.radButtonPrint.Name = "radButtonPrint";
            this.radButtonPrint.Size = new System.Drawing.Size(80, 23);
            this.radButtonPrint.TabIndex = 0;
            this.radButtonPrint.Text = "Print";
            this.radButtonPrint.Click += new System.EventHandler(this.radButtonPrint_Click);
            // 
            // radButtonCancel
            // 
            this.radButtonCancel.Location = new System.Drawing.Point(209, 563);
            this.radButtonCancel.Name = "radButtonCancel";
            this.radButtonCancel.Size = new System.Drawing.Size(80, 23);
            this.radButtonCancel.TabIndex = 0;
            this.radButtonCancel.Text = "Cancel";
            this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
            // 
            // radGroupBoxSettings
            // 
            this.radGroupBoxSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxSettings.Controls.Add(this.radButtonSettings);
            this.radGroupBoxSettings.Controls.Add(this.radButtonWatermark);
            this.radGroupBoxSettings.HeaderText = "Settings";
            this.radGroupBoxSettings.Location = new System.Drawing.Point(146, 449);
            this.radGroupBoxSettings.Name = "radGroupBoxSettings";
            this.radGroupBoxSettings.Size = new System.Drawing.Size(143, 108);
            this.radGroupBoxSettings.TabIndex = 1;
            this.radGroupBoxSettings.Text = "Settings";
            // 
            // PdfPrintPreviewDialog
            // 
            this.AcceptButton = this.radButtonPrint;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(295, 589);
            this.Controls.Add(this.radGroupBoxSettings);
            this.Controls.Add(this.radButtonCancel);
            this.Controls.Add(this.radButtonPrint);
            this.Controls.Add(this.radGroupBoxOrientation);
            this.Controls.Add(this.radGroupBoxPreview);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PdfPrintPreviewDialog";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPreview)).EndInit();
            this.radGroupBoxPreview.ResumeLayout(false);
            this.radGroupBoxPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCurrentPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBarPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPreviewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPaperSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxOrientation)).EndInit();
            this.radGroupBoxOrientation.ResumeLayout(false);
            this.radGroupBoxOrientation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonLandscape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonPortrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWatermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSettings)).EndInit();
            this.radGroupBoxSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
