/*
 * Builds the scan dashboard from the shared MMain counters once the form loads. The Load handler
 * converts byte totals into the unit picked by MMain.FileSize, fills four pie charts (processed
 * against skipped documents, document types, link types, and size per type) and, when
 * MMain.DocsAgeStats is set, six bar charts of document counts and sizes by creation, modification
 * and access age. It then writes the summary labels for totals, skipped documents, broken links,
 * processing time and total size. The form only reads MMain and never writes back to it. The OK
 * button hides the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmResultSummary : RadForm
    {
        /// <summary>
        /// Shared 8.25pt Verdana font used for pie series text, bar chart axes and every label
        /// restyled by chartView_LabelFormatting. It is one instance that all those places share,
        /// so changing its style here changes them all.
        /// </summary>
        private Font font1;

        /// <summary>
        /// Scratch reference to a bar chart's value axis, held only long enough to set its font.
        /// Each bar chart overwrites it in turn, so after Load it points at the axis of the last
        /// chart configured (access date size).
        /// </summary>
        private LinearAxis verticalAxis;

        /// <summary>
        /// Scratch reference to a bar chart's category (period) axis, reused the same way as
        /// verticalAxis. After Load it holds only the last bar chart's axis.
        /// </summary>
        private CategoricalAxis categoricalAxis;

        /// <summary>
        /// Wires Load before InitializeComponent runs, so every chart and label exists before
        /// frmResultSummary_Load fills them when the form is first shown.
        /// </summary>
        public FrmResultSummary()
            : base()
        {
            // All data binding happens in this handler rather than in the constructor, so the
            // MMain values are read when the form loads, not when it is constructed.
            Load += frmResultSummary_Load;
            // Created before InitializeComponent because the designer's chart property setters
            // attach chartView_LabelFormatting, and that handler assigns font1 to each label it
            // formats.
            font1 = new Font("Verdana", 8.25F, FontStyle.Regular);
            // Builds the control tree and, through the designer properties, hooks btnOK_Click and
            // the bar chart LabelFormatting handler.
            InitializeComponent();
        }

        /// <summary>
        /// Reads the MMain scan totals and turns them into chart series and label text. The steps
        /// run in a fixed order: the size unit switch first, because its converted values feed the
        /// size pie, the size bar charts and the total size label. Next come the four pie charts,
        /// then the optional age tabs, then the labels. processedFiles is computed in the pie
        /// section and reused later by the processed docs label, so those two places must stay in
        /// sync if either moves.
        /// </summary>
        private void frmResultSummary_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption with the product name from MMain and this assembly's
            // product version.
            this.Text = "Scan Dashboard - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            // Per-type size totals in the display unit. They start at 0, so a FileSize value
            // outside 1 to 4 leaves every one at 0.
            long excelSizeFormatted = 0L;
            long wordSizeFormatted = 0L;
            long powerpointSizeFormatted = 0L;
            long projectSizeFormatted = 0L;
            long visioSizeFormatted = 0L;
            long oneNoteSizeFormatted = 0L;
            long pdfSizeFormatted = 0L;
            long textSizeFormatted = 0L;
            long lnkSizeFormatted = 0L;

            // Size per creation age bucket, in the display unit. They are filled only when
            // DocsAgeStats is set and are read only by the creation date size chart.
            long to2WeeksSizeFormattedCreated = 0L;
            long to1MonthSizeFormattedCreated = 0L;
            long to2MonthsSizeFormattedCreated = 0L;
            long to3MonthsSizeFormattedCreated = 0L;
            long to6MonthsSizeFormattedCreated = 0L;
            long to12MonthsSizeFormattedCreated = 0L;
            long to24MonthsSizeFormattedCreated = 0L;
            long to36MonthsSizeFormattedCreated = 0L;
            long to48MonthsSizeFormattedCreated = 0L;
            long above48MonthsSizeFormattedCreated = 0L;

            // Size per last access age bucket, filled under the same DocsAgeStats condition as the
            // creation buckets.
            long to2WeeksSizeFormattedAccessed = 0L;
            long to1MonthSizeFormattedAccessed = 0L;
            long to2MonthsSizeFormattedAccessed = 0L;
            long to3MonthsSizeFormattedAccessed = 0L;
            long to6MonthsSizeFormattedAccessed = 0L;
            long to12MonthsSizeFormattedAccessed = 0L;
            long to24MonthsSizeFormattedAccessed = 0L;
            long to36MonthsSizeFormattedAccessed = 0L;
            long to48MonthsSizeFormattedAccessed = 0L;
            long above48MonthsSizeFormattedAccessed = 0L;

            // Size per last modification age bucket, filled under the same condition.
            long to2WeeksSizeFormattedModified = 0L;
            long to1MonthSizeFormattedModified = 0L;
            long to2MonthsSizeFormattedModified = 0L;
            long to3MonthsSizeFormattedModified = 0L;
            long to6MonthsSizeFormattedModified = 0L;
            long to12MonthsSizeFormattedModified = 0L;
            long to24MonthsSizeFormattedModified = 0L;
            long to36MonthsSizeFormattedModified = 0L;
            long to48MonthsSizeFormattedModified = 0L;
            long above48MonthsSizeFormattedModified = 0L;

            // Unit text shown in the size chart titles and the total size label. It keeps "bytes"
            // if FileSize matches no case, even though every converted size then stays 0.
            string fileSizeString = "bytes";

            // The footnote about age splits is shown only when the age tabs are built, so its
            // visibility follows the same flag.
            if (MMain.DocsAgeStats == true)
            {
                this.lblDocsAge.Visible = true;
            }
            else
            {
                this.lblDocsAge.Visible = false;
            }

            // Picks the display unit: 1 means raw bytes, 2 divides by 1024, 3 by 1024², and 4 by
            // 1024³. Any other value matches no case and leaves all sizes at 0.
            switch (MMain.FileSize)
            {
                // Raw bytes: the counters are copied straight into the long locals with no
                // rounding.
                case 1:
                    {
                        excelSizeFormatted = MMain.ExcelSizeCounter;
                        wordSizeFormatted = MMain.WordSizeCounter;
                        powerpointSizeFormatted = MMain.PowerpointSizeCounter;
                        projectSizeFormatted = MMain.ProjectSizeCounter;
                        visioSizeFormatted = MMain.VisioSizeCounter;
                        oneNoteSizeFormatted = MMain.OneNoteSizeCounter;
                        pdfSizeFormatted = MMain.PDFSizeCounter;
                        textSizeFormatted = MMain.TextSizeCounter;
                        lnkSizeFormatted = MMain.LNKSizeCounter;
                        // Age sizes are converted only when the age tabs will be shown. Otherwise
                        // they stay 0 and are never displayed.
                        if (MMain.DocsAgeStats == true)
                        {
                            to2WeeksSizeFormattedCreated = MMain.To2WeeksSizeCreated;
                            to1MonthSizeFormattedCreated = MMain.To1MonthSizeCreated;
                            to2MonthsSizeFormattedCreated = MMain.To2MonthsSizeCreated;
                            to3MonthsSizeFormattedCreated = MMain.To3MonthsSizeCreated;
                            to6MonthsSizeFormattedCreated = MMain.To6MonthsSizeCreated;
                            to12MonthsSizeFormattedCreated = MMain.To12MonthsSizeCreated;
                            to24MonthsSizeFormattedCreated = MMain.To24MonthsSizeCreated;
                            to36MonthsSizeFormattedCreated = MMain.To36MonthsSizeCreated;
                            to48MonthsSizeFormattedCreated = MMain.To48MonthsSizeCreated;
                            above48MonthsSizeFormattedCreated = MMain.Above48MonthsSizeCreated;

                            to2WeeksSizeFormattedModified = MMain.To2WeeksSizeModified;
                            to1MonthSizeFormattedModified = MMain.To1MonthSizeModified;
                            to2MonthsSizeFormattedModified = MMain.To2MonthsSizeModified;
                            to3MonthsSizeFormattedModified = MMain.To3MonthsSizeModified;
                            to6MonthsSizeFormattedModified = MMain.To6MonthsSizeModified;
                            to12MonthsSizeFormattedModified = MMain.To12MonthsSizeModified;
                            to24MonthsSizeFormattedModified = MMain.To24MonthsSizeModified;
                            to36MonthsSizeFormattedModified = MMain.To36MonthsSizeModified;
                            to48MonthsSizeFormattedModified = MMain.To48MonthsSizeModified;
                            above48MonthsSizeFormattedModified = MMain.Above48MonthsSizeModified;

                            to2WeeksSizeFormattedAccessed = MMain.To2WeeksSizeAccessed;
                            to1MonthSizeFormattedAccessed = MMain.To1MonthSizeAccessed;
                            to2MonthsSizeFormattedAccessed = MMain.To2MonthsSizeAccessed;
                            to3MonthsSizeFormattedAccessed = MMain.To3MonthsSizeAccessed;
                            to6MonthsSizeFormattedAccessed = MMain.To6MonthsSizeAccessed;
                            to12MonthsSizeFormattedAccessed = MMain.To12MonthsSizeAccessed;
                            to24MonthsSizeFormattedAccessed = MMain.To24MonthsSizeAccessed;
                            to36MonthsSizeFormattedAccessed = MMain.To36MonthsSizeAccessed;
                            to48MonthsSizeFormattedAccessed = MMain.To48MonthsSizeAccessed;
                            above48MonthsSizeFormattedAccessed = MMain.Above48MonthsSizeAccessed;
                        }

                        // Restates the default unit so the case reads the same as the others.
                        fileSizeString = "bytes";
                        break;
                    }

                // Kilobytes. Example: 1,800 bytes / 1024 = 1.7578, rounded to 1.76, then to 2. A
                // type with 500 bytes gives 0.49 and then 0, so it later gets no slice in the size
                // pie.
                case 2:
                    {
                        // Each value is rounded twice, first to two decimals and then to a whole
                        // number, both times with Math.Round's default round-half-to-even rule.
                        // For example, 3.499 KB becomes 3.5 and then 4, while 2.5 KB becomes 2.
                        // Convert.ToInt64 then receives a whole number.
                        excelSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ExcelSizeCounter / 1024d, 2)));
                        wordSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.WordSizeCounter / 1024d, 2)));
                        powerpointSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PowerpointSizeCounter / 1024d, 2)));
                        projectSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ProjectSizeCounter / 1024d, 2)));
                        visioSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.VisioSizeCounter / 1024d, 2)));
                        oneNoteSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.OneNoteSizeCounter / 1024d, 2)));
                        pdfSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PDFSizeCounter / 1024d, 2)));
                        textSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.TextSizeCounter / 1024d, 2)));
                        lnkSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.LNKSizeCounter / 1024d, 2)));
                        // Same conversion for the thirty age bucket sizes, each with the same
                        // double rounding.
                        if (MMain.DocsAgeStats == true)
                        {
                            to2WeeksSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeCreated / 1024d, 2)));
                            to1MonthSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeCreated / 1024d, 2)));
                            to2MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeCreated / 1024d, 2)));
                            to3MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeCreated / 1024d, 2)));
                            to6MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeCreated / 1024d, 2)));
                            to12MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeCreated / 1024d, 2)));
                            to24MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeCreated / 1024d, 2)));
                            to36MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeCreated / 1024d, 2)));
                            to48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeCreated / 1024d, 2)));
                            above48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeCreated / 1024d, 2)));

                            to2WeeksSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeModified / 1024d, 2)));
                            to1MonthSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeModified / 1024d, 2)));
                            to2MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeModified / 1024d, 2)));
                            to3MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeModified / 1024d, 2)));
                            to6MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeModified / 1024d, 2)));
                            to12MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeModified / 1024d, 2)));
                            to24MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeModified / 1024d, 2)));
                            to36MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeModified / 1024d, 2)));
                            to48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeModified / 1024d, 2)));
                            above48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeModified / 1024d, 2)));

                            to2WeeksSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeAccessed / 1024d, 2)));
                            to1MonthSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeAccessed / 1024d, 2)));
                            to2MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeAccessed / 1024d, 2)));
                            to3MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeAccessed / 1024d, 2)));
                            to6MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeAccessed / 1024d, 2)));
                            to12MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeAccessed / 1024d, 2)));
                            to24MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeAccessed / 1024d, 2)));
                            to36MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeAccessed / 1024d, 2)));
                            to48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeAccessed / 1024d, 2)));
                            above48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeAccessed / 1024d, 2)));
                        }

                        // Unit text matching the divide-by-1024 step above.
                        fileSizeString = "KBytes";
                        break;
                    }

                // Megabytes. Example: 3,500,000 bytes / 1,048,576 = 3.3378, rounded to 3.34, then
                // to 3.
                case 3:
                    {
                        // Same double rounding as the KB case, with one more division by 1024.
                        excelSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ExcelSizeCounter / 1024d / 1024d, 2)));
                        wordSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.WordSizeCounter / 1024d / 1024d, 2)));
                        powerpointSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PowerpointSizeCounter / 1024d / 1024d, 2)));
                        projectSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ProjectSizeCounter / 1024d / 1024d, 2)));
                        visioSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.VisioSizeCounter / 1024d / 1024d, 2)));
                        oneNoteSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.OneNoteSizeCounter / 1024d / 1024d, 2)));
                        pdfSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PDFSizeCounter / 1024d / 1024d, 2)));
                        textSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.TextSizeCounter / 1024d / 1024d, 2)));
                        lnkSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.LNKSizeCounter / 1024d / 1024d, 2)));
                        if (MMain.DocsAgeStats == true)
                        {
                            to2WeeksSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeCreated / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeCreated / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeCreated / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeCreated / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeCreated / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeCreated / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeCreated / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeCreated / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeCreated / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeCreated / 1024d / 1024d, 2)));

                            to2WeeksSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeModified / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeModified / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeModified / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeModified / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeModified / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeModified / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeModified / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeModified / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeModified / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeModified / 1024d / 1024d, 2)));

                            to2WeeksSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeAccessed / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeAccessed / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeAccessed / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeAccessed / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeAccessed / 1024d / 1024d, 2)));
                        }

                        // Unit text matching the divide-by-1024² step above.
                        fileSizeString = "MBytes";
                        break;
                    }

                // Gigabytes. Example: 2,684,354,560 bytes is exactly 2.5, which stays 2.5 after
                // the first rounding and becomes 2 after the second, because 2 is the even
                // neighbour. Anything under 0.5 GB per type becomes 0.
                case 4:
                    {
                        // Same double rounding, with three divisions by 1024.
                        excelSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ExcelSizeCounter / 1024d / 1024d / 1024d, 2)));
                        wordSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.WordSizeCounter / 1024d / 1024d / 1024d, 2)));
                        powerpointSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PowerpointSizeCounter / 1024d / 1024d / 1024d, 2)));
                        projectSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.ProjectSizeCounter / 1024d / 1024d / 1024d, 2)));
                        visioSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.VisioSizeCounter / 1024d / 1024d / 1024d, 2)));
                        oneNoteSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.OneNoteSizeCounter / 1024d / 1024d / 1024d, 2)));
                        pdfSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.PDFSizeCounter / 1024d / 1024d / 1024d, 2)));
                        textSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.TextSizeCounter / 1024d / 1024d / 1024d, 2)));
                        lnkSizeFormatted = Convert.ToInt64(Math.Round(Math.Round(MMain.LNKSizeCounter / 1024d / 1024d / 1024d, 2)));
                        if (MMain.DocsAgeStats == true)
                        {
                            to2WeeksSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedCreated = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeCreated / 1024d / 1024d / 1024d, 2)));

                            to2WeeksSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeModified / 1024d / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeModified / 1024d / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeModified / 1024d / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedModified = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeModified / 1024d / 1024d / 1024d, 2)));

                            to2WeeksSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2WeeksSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to1MonthSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To1MonthSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to2MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To2MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to3MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To3MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to6MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To6MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to12MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To12MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to24MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To24MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to36MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To36MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            to48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.To48MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                            above48MonthsSizeFormattedAccessed = Convert.ToInt64(Math.Round(Math.Round(MMain.Above48MonthsSizeAccessed / 1024d / 1024d / 1024d, 2)));
                        }

                        // Unit text matching the divide-by-1024³ step above.
                        fileSizeString = "GBytes";
                        break;
                    }
            }

            // One pie series per pie chart. Each is configured, filled, added to its chart and
            // then its local is set to null.
            PieSeries pieSeriesError = new PieSeries();
            PieSeries pieSeriesDocuments = new PieSeries();
            PieSeries pieSeriyesLinkTypes = new PieSeries();
            PieSeries pieSeriesSizes = new PieSeries();

            // Processed against skipped pie. The chart area type is set again here even though the
            // designer already sets Pie.
            rcvTotalError.AreaType = ChartAreaType.Pie;
            rcvTotalError.Title = "Processed vs. skipped documents";
            rcvTotalError.ChartElement.TitlePosition = TitlePosition.Top;
            rcvTotalError.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
            rcvTotalError.ShowTitle = true;
            rcvTotalError.ShowLegend = true;
            // Horizontal label mode with lines drawn to the labels, coloured to match their
            // slices.
            pieSeriesError.LabelMode = PieLabelModes.Horizontal;
            pieSeriesError.ShowLabels = true;
            pieSeriesError.DrawLinesToLabels = true;
            pieSeriesError.SyncLinesToLabelsColor = true;
            // Processed documents are found minus skipped. Example: 120 found and 20 skipped gives
            // 100 processed, so the pie gets slices of 100 and 20.
            int processedFiles = (MMain.TotalDocumentsFound - MMain.BadFilesCounter);
            // Keeps the slice and label from going negative. Example: 120 found and 130 skipped
            // gives -10, which is clamped to 0.
            if (processedFiles < 0) processedFiles = 0;
            // Both slices are always added, even at 0. The legend text carries the raw count in
            // parentheses.
            pieSeriesError.DataPoints.Add(new Telerik.Charting.PieDataPoint(processedFiles, "Processed documents (" + processedFiles.ToString() + ")"));
            // The skipped slice uses the unclamped MMain.BadFilesCounter, so with the clamp above
            // it can be larger than the found total.
            pieSeriesError.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.BadFilesCounter, "Skipped documents (" + MMain.BadFilesCounter.ToString() + ")"));
            // Labels use the standard two-decimal percent format string P2.
            pieSeriesError.LabelFormat = "{0:P2}";
            pieSeriesError.Font = font1;
            rcvTotalError.Series.Add(pieSeriesError);
            // The chart keeps its own reference through Series, so dropping the local leaves the
            // chart unaffected.
            pieSeriesError = null;

            // Document type pie. The slices are counts per type, not sizes.
            rcvDocTypes.AreaType = ChartAreaType.Pie;
            rcvDocTypes.Title = "Document Types";
            rcvDocTypes.ChartElement.TitlePosition = TitlePosition.Top;
            rcvDocTypes.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
            rcvDocTypes.ShowTitle = true;
            rcvDocTypes.ShowLegend = true;
            pieSeriesDocuments.ShowLabels = true;
            pieSeriesDocuments.DrawLinesToLabels = true;
            pieSeriesDocuments.SyncLinesToLabelsColor = true;
            pieSeriesDocuments.Font = font1;
            // Only types with a count above zero get a slice. There is no placeholder point here,
            // unlike the link type and size pies, so with every counter at 0 the series has no
            // points.
            if (MMain.ExcelCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.ExcelCounter, "Excel (" + MMain.ExcelCounter.ToString() + ")"));
            if (MMain.WordCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.WordCounter, "Word (" + MMain.WordCounter.ToString() + ")"));
            if (MMain.VisioCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.VisioCounter, "Visio (" + MMain.VisioCounter.ToString() + ")"));
            if (MMain.ProjectCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.ProjectCounter, "Project (" + MMain.ProjectCounter.ToString() + ")"));
            if (MMain.PDFCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.PDFCounter, "PDF (" + MMain.PDFCounter.ToString() + ")"));
            if (MMain.OneNoteCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.OneNoteCounter, "OneNote (" + MMain.OneNoteCounter.ToString() + ")"));
            if (MMain.PowerpointCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.PowerpointCounter, "Powerpoint (" + MMain.PowerpointCounter.ToString() + ")"));
            if (MMain.TextCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.TextCounter, "Text (" + MMain.TextCounter.ToString() + ")"));
            // LNK files appear under the legend name "Shortcuts".
            if (MMain.LNKCounter > 0L)
                pieSeriesDocuments.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.LNKCounter, "Shortcuts (" + MMain.LNKCounter.ToString() + ")"));

            // Same percent format as the other pies.
            pieSeriesDocuments.LabelFormat = "{0:P2}";
            rcvDocTypes.Series.Add(pieSeriesDocuments);
            pieSeriesDocuments = null;

            // Link type pie. Per-type counters are added together into one slice per link kind,
            // not one slice per document type.
            rcvLinkTypes.AreaType = ChartAreaType.Pie;
            rcvLinkTypes.Title = "Link Types";
            rcvLinkTypes.ChartElement.TitlePosition = TitlePosition.Top;
            rcvLinkTypes.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
            rcvLinkTypes.ShowTitle = true;
            rcvLinkTypes.ShowLegend = true;
            pieSeriyesLinkTypes.ShowLabels = true;
            pieSeriyesLinkTypes.DrawLinesToLabels = true;
            pieSeriyesLinkTypes.SyncLinesToLabelsColor = true;
            pieSeriyesLinkTypes.Font = font1;
            // The hyperlink slice sums eight per-type counters. Example: 5 Excel and 3 Word
            // hyperlinks give one slice named "Hyperlinks (8)". The sum is written out three
            // times, for the test, the value and the legend, so a new counter must be added to all
            // three.
            if ((MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter) > 0)
                pieSeriyesLinkTypes.DataPoints.Add(new Telerik.Charting.PieDataPoint((MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter), "Hyperlinks (" + (MMain.ExcelHyperlinksCounter + MMain.WordHyperlinksCounter + MMain.PowerPointHyperlinksCounter + MMain.VisioHyperlinksCounter + MMain.ProjectHyperlinksCounter + MMain.PDFHyperlinksCounter + MMain.OneNoteHyperlinksCounter + MMain.TextHyperlinksCounter) + ")"));
            // The OLE slice sums Excel, Word, PowerPoint and Project counters only, again repeated
            // in test, value and legend.
            if ((MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter) > 0)
                pieSeriyesLinkTypes.DataPoints.Add(new Telerik.Charting.PieDataPoint((MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter), "OLE Links (" + (MMain.ExcelOLECounter + MMain.WordOLECounter + MMain.PowerPointOLECounter + MMain.ProjectOLECounter) + ")"));
            // The link sources slice sums the Excel and Word counters.
            if ((MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter) > 0)
                pieSeriyesLinkTypes.DataPoints.Add(new Telerik.Charting.PieDataPoint((MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter), "Link Sources (" + (MMain.ExcelLinkSourcesCounter + MMain.WordLinkSourcesCounter) + ")"));
            // Pivot links come from Excel only.
            if (MMain.ExcelPivotCounter > 0)
                pieSeriyesLinkTypes.DataPoints.Add(new Telerik.Charting.PieDataPoint(MMain.ExcelPivotCounter, "Pivot Links (" + MMain.ExcelPivotCounter.ToString() + ")"));
            // When no link kind is above zero, a single zero-valued point named "No links found
            // (0)" is added so the chart still has a series point and legend entry.
            if (pieSeriyesLinkTypes.DataPoints.Count == 0)
                pieSeriyesLinkTypes.DataPoints.Add(new Telerik.Charting.PieDataPoint(0d, "No links found (0)"));

            pieSeriyesLinkTypes.LabelFormat = "{0:P2}";
            rcvLinkTypes.Series.Add(pieSeriyesLinkTypes);
            pieSeriyesLinkTypes = null;

            // Size per document type pie, built from the converted values rather than the raw
            // MMain byte counters.
            rcvDocsSize.AreaType = ChartAreaType.Pie;
            // The title carries the unit chosen by the FileSize switch, for example "Document Size
            // in MBytes".
            rcvDocsSize.Title = "Document Size in " + fileSizeString;
            rcvDocsSize.ChartElement.TitlePosition = TitlePosition.Top;
            rcvDocsSize.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
            rcvDocsSize.ShowTitle = true;
            rcvDocsSize.ShowLegend = true;
            pieSeriesSizes.ShowLabels = true;
            pieSeriesSizes.DrawLinesToLabels = true;
            pieSeriesSizes.SyncLinesToLabelsColor = true;
            pieSeriesSizes.Font = font1;
            // A slice appears only if the rounded size is above zero, so small types vanish in
            // larger units. For example, 300 MB of Word in GB mode is 0.29, which rounds to 0, so
            // Word gets no slice.
            if (excelSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(excelSizeFormatted, "Excel Size (" + excelSizeFormatted.ToString() + ")"));
            if (wordSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(wordSizeFormatted, "Word Size (" + wordSizeFormatted.ToString() + ")"));
            if (powerpointSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(powerpointSizeFormatted, "Powerpoint Size (" + powerpointSizeFormatted.ToString() + ")"));
            if (visioSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(visioSizeFormatted, "Visio Size (" + visioSizeFormatted.ToString() + ")"));
            if (projectSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(projectSizeFormatted, "Project Size (" + projectSizeFormatted.ToString() + ")"));
            if (oneNoteSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(oneNoteSizeFormatted, "OneNote Size (" + oneNoteSizeFormatted.ToString() + ")"));
            if (pdfSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(pdfSizeFormatted, "PDF Size (" + pdfSizeFormatted.ToString() + ")"));
            if (textSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(textSizeFormatted, "Text Size (" + textSizeFormatted.ToString() + ")"));
            if (lnkSizeFormatted > 0L)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(lnkSizeFormatted, "Shortcuts Size (" + lnkSizeFormatted.ToString() + ")"));
            // Placeholder for the case where every type rounds to 0, including a FileSize value
            // that matched no case. For example, in GB mode with 1.2 GB spread evenly over three
            // types, each is 0.4 and becomes 0, so only "File size too small (0)" is shown.
            if (pieSeriesSizes.DataPoints.Count == 0)
                pieSeriesSizes.DataPoints.Add(new Telerik.Charting.PieDataPoint(0d, "File size too small (0)"));

            pieSeriesSizes.LabelFormat = "{0:P2}";
            rcvDocsSize.Series.Add(pieSeriesSizes);
            pieSeriesSizes = null;

            // The three age tabs and their six bar charts are built only when age statistics were
            // collected. Otherwise their tab items are hidden below.
            if (MMain.DocsAgeStats == true)
            {
                // Tab items are made visible explicitly, so the outcome depends only on the flag
                // and not on their designer state.
                this.pvDocsPerCreationDate.Item.Visibility = ElementVisibility.Visible;
                this.pvDocsPerModificationDate.Item.Visibility = ElementVisibility.Visible;
                this.pvDocsPerAccessedDate.Item.Visibility = ElementVisibility.Visible;

                // Each bar chart gets its own DataSet holding one table. The table name is what
                // the series DataMember later selects.
                DataSet myDataSet = new DataSet();
                DataTable myMasterDataTable = new DataTable("CreateDate");
                myDataSet.Tables.Add(myMasterDataTable);
                foreach (DataTable table in myDataSet.Tables)
                {
                    // "Period" is the category text column, which defaults to string. The count
                    // column is typed long.
                    table.Columns.Add("Period");
                    table.Columns.Add("Counter", typeof(long));
                }

                // Ten fixed rows in age order. Each label pairs with one MMain bucket, for example
                // "2-4 weeks" with To1MonthCounterCreated. Reordering the rows reorders the bars.
                myMasterDataTable.Rows.Add("0-2 weeks", MMain.To2WeeksCounterCreated);
                myMasterDataTable.Rows.Add("2-4 weeks", MMain.To1MonthCounterCreated);
                myMasterDataTable.Rows.Add("1-2 months", MMain.To2MonthsCounterCreated);
                myMasterDataTable.Rows.Add("2-3 months", MMain.To3MonthsCounterCreated);
                myMasterDataTable.Rows.Add("3-6 months", MMain.To6MonthsCounterCreated);
                myMasterDataTable.Rows.Add("0.5-1 year", MMain.To12MonthsCounterCreated);
                myMasterDataTable.Rows.Add("1-2 years", MMain.To24MonthsCounterCreated);
                myMasterDataTable.Rows.Add("2-3 years", MMain.To36MonthsCounterCreated);
                myMasterDataTable.Rows.Add("3-4 years", MMain.To48MonthsCounterCreated);
                myMasterDataTable.Rows.Add("4+ years", MMain.Above48MonthsCounterCreated);

                rcvCreateDateCounter.ShowTitle = true;
                rcvCreateDateCounter.Title = "Documents per creation date";
                // The chart is bound to the whole DataSet. The series DataMember below chooses the
                // table within it.
                rcvCreateDateCounter.DataSource = myDataSet;
                rcvCreateDateCounter.View.Palette = Telerik.WinControls.UI.KnownPalette.Summer;
                // The first argument is the value column and the second the category column, so
                // the bar heights come from Counter and the axis labels from Period.
                var barSeries = new Telerik.WinControls.UI.BarSeries("Counter", "Period");
                // Must match the table name given above. A mismatch binds the series to no table.
                barSeries.DataMember = "CreateDate";
                barSeries.LegendTitle = "Docs per creation date";
                barSeries.ShowLabels = true;
                rcvCreateDateCounter.Series.AddRange(new BarSeries[] { barSeries });
                // After the series is added, the first axis is cast to a category axis and the
                // second to a linear axis. If either is another type, `as` yields null and the
                // Font assignment throws.
                this.categoricalAxis = rcvCreateDateCounter.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvCreateDateCounter.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                // The DataSet is disposed right after binding. The chart has already been given
                // DataSource and its series.
                myDataSet.Dispose();

                // Size per creation age. This is the same pattern with a "Size" column fed from
                // the converted locals, so its values are in fileSizeString units and follow the
                // same rounding.
                DataSet myDataSet2 = new DataSet();
                DataTable myMasterDataTable2 = new DataTable("CreateDateSize");
                myDataSet2.Tables.Add(myMasterDataTable2);
                foreach (DataTable table in myDataSet2.Tables)
                {
                    table.Columns.Add("Period");
                    table.Columns.Add("Size", typeof(long));
                }
                myMasterDataTable2.Rows.Add("0-2 weeks", to2WeeksSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("2-4 weeks", to1MonthSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("1-2 months", to2MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("2-3 months", to3MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("3-6 months", to6MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("0.5-1 year", to12MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("1-2 years", to24MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("2-3 years", to36MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("3-4 years", to48MonthsSizeFormattedCreated);
                myMasterDataTable2.Rows.Add("4+ years", above48MonthsSizeFormattedCreated);

                rcvCreateDateSize.ShowTitle = true;
                // The title repeats the unit because these bars are rounded sizes, not raw bytes.
                rcvCreateDateSize.Title = "Document size per creation date (in " + fileSizeString + ")";
                rcvCreateDateSize.DataSource = myDataSet2;
                rcvCreateDateSize.View.Palette = Telerik.WinControls.UI.KnownPalette.Windows8;
                var barSeries2 = new Telerik.WinControls.UI.BarSeries("Size", "Period");
                barSeries2.DataMember = "CreateDateSize";
                barSeries2.LegendTitle = "Document size per creation date";
                barSeries2.ShowLabels = true;
                rcvCreateDateSize.Series.AddRange(new BarSeries[] { barSeries2 });
                // Reuses the scratch axis fields for this chart's axes, replacing the previous
                // chart's references.
                this.categoricalAxis = rcvCreateDateSize.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvCreateDateSize.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                myDataSet2.Dispose();
                myMasterDataTable2.Dispose();

                // Counts per last modification age. Same layout as the creation counts, with the
                // table named "ModifyDate" for the DataMember.
                DataSet myDataSet3 = new DataSet();
                DataTable myMasterDataTable3 = new DataTable("ModifyDate");
                myDataSet3.Tables.Add(myMasterDataTable3);
                foreach (DataTable table in myDataSet3.Tables)
                {
                    table.Columns.Add("Period");
                    table.Columns.Add("Counter", typeof(long));
                }

                myMasterDataTable3.Rows.Add("0-2 weeks", MMain.To2WeeksCounterModified);
                myMasterDataTable3.Rows.Add("2-4 weeks", MMain.To1MonthCounterModified);
                myMasterDataTable3.Rows.Add("1-2 months", MMain.To2MonthsCounterModified);
                myMasterDataTable3.Rows.Add("2-3 months", MMain.To3MonthsCounterModified);
                myMasterDataTable3.Rows.Add("3-6 months", MMain.To6MonthsCounterModified);
                myMasterDataTable3.Rows.Add("0.5-1 year", MMain.To12MonthsCounterModified);
                myMasterDataTable3.Rows.Add("1-2 years", MMain.To24MonthsCounterModified);
                myMasterDataTable3.Rows.Add("2-3 years", MMain.To36MonthsCounterModified);
                myMasterDataTable3.Rows.Add("3-4 years", MMain.To48MonthsCounterModified);
                myMasterDataTable3.Rows.Add("4+ years", MMain.Above48MonthsCounterModified);

                rcvModifyDateCounter.ShowTitle = true;
                rcvModifyDateCounter.Title = "Documents per last modification date";
                rcvModifyDateCounter.DataSource = myDataSet3;
                rcvModifyDateCounter.View.Palette = Telerik.WinControls.UI.KnownPalette.Metro;
                var barSeries3 = new Telerik.WinControls.UI.BarSeries("Counter", "Period");
                barSeries3.DataMember = "ModifyDate";
                barSeries3.LegendTitle = "Docs per modification date";
                barSeries3.ShowLabels = true;
                rcvModifyDateCounter.Series.AddRange(new BarSeries[] { barSeries3 });
                this.categoricalAxis = rcvModifyDateCounter.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvModifyDateCounter.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                myDataSet3.Dispose();
                myMasterDataTable3.Dispose();

                // Size per last modification age, in the display unit, with the table named
                // "ModifyDateSize".
                DataSet myDataSet4 = new DataSet();
                DataTable myMasterDataTable4 = new DataTable("ModifyDateSize");
                myDataSet4.Tables.Add(myMasterDataTable4);
                foreach (DataTable table in myDataSet4.Tables)
                {
                    table.Columns.Add("Period");
                    table.Columns.Add("Size", typeof(long));
                }
                myMasterDataTable4.Rows.Add("0-2 weeks", to2WeeksSizeFormattedModified);
                myMasterDataTable4.Rows.Add("2-4 weeks", to1MonthSizeFormattedModified);
                myMasterDataTable4.Rows.Add("1-2 months", to2MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("2-3 months", to3MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("3-6 months", to6MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("0.5-1 year", to12MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("1-2 years", to24MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("2-3 years", to36MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("3-4 years", to48MonthsSizeFormattedModified);
                myMasterDataTable4.Rows.Add("4+ years", above48MonthsSizeFormattedModified);

                rcvModifyDateSize.ShowTitle = true;
                rcvModifyDateSize.Title = "Document size per last modification date (in " + fileSizeString + ")";
                rcvModifyDateSize.DataSource = myDataSet4;
                rcvModifyDateSize.View.Palette = Telerik.WinControls.UI.KnownPalette.Flower;
                var barSeries4 = new Telerik.WinControls.UI.BarSeries("Size", "Period");
                barSeries4.DataMember = "ModifyDateSize";
                barSeries4.LegendTitle = "Document size per modification date";
                barSeries4.ShowLabels = true;
                rcvModifyDateSize.Series.AddRange(new BarSeries[] { barSeries4 });
                this.categoricalAxis = rcvModifyDateSize.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvModifyDateSize.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                myDataSet4.Dispose();
                myMasterDataTable4.Dispose();

                // Counts per last access age, with the table named "AccessDate".
                DataSet myDataSet5 = new DataSet();
                DataTable myMasterDataTable5 = new DataTable("AccessDate");
                myDataSet5.Tables.Add(myMasterDataTable5);
                foreach (DataTable table in myDataSet5.Tables)
                {
                    table.Columns.Add("Period");
                    table.Columns.Add("Counter", typeof(long));
                }

                myMasterDataTable5.Rows.Add("0-2 weeks", MMain.To2WeeksCounterAccessed);
                myMasterDataTable5.Rows.Add("2-4 weeks", MMain.To1MonthCounterAccessed);
                myMasterDataTable5.Rows.Add("1-2 months", MMain.To2MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("2-3 months", MMain.To3MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("3-6 months", MMain.To6MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("0.5-1 year", MMain.To12MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("1-2 years", MMain.To24MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("2-3 years", MMain.To36MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("3-4 years", MMain.To48MonthsCounterAccessed);
                myMasterDataTable5.Rows.Add("4+ years", MMain.Above48MonthsCounterAccessed);

                rcvAccessDateCounter.ShowTitle = true;
                rcvAccessDateCounter.Title = "Documents per last accessed date";
                rcvAccessDateCounter.DataSource = myDataSet5;
                // The palette here is set through Area.View rather than View as on the other bar
                // charts.
                rcvAccessDateCounter.Area.View.Palette = Telerik.WinControls.UI.KnownPalette.Rainbow;
                var barSeries5 = new Telerik.WinControls.UI.BarSeries("Counter", "Period");
                barSeries5.DataMember = "AccessDate";
                barSeries5.LegendTitle = "Docs per last accessed date";
                barSeries5.ShowLabels = true;
                rcvAccessDateCounter.Series.AddRange(new BarSeries[] { barSeries5 });
                this.categoricalAxis = rcvAccessDateCounter.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvAccessDateCounter.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                myDataSet5.Dispose();
                myMasterDataTable5.Dispose();

                // Size per last access age, in the display unit, with the table named
                // "AccessDateSize".
                DataSet myDataSet6 = new DataSet();
                DataTable myMasterDataTable6 = new DataTable("AccessDateSize");
                myDataSet6.Tables.Add(myMasterDataTable6);
                foreach (DataTable table in myDataSet6.Tables)
                {
                    table.Columns.Add("Period");
                    table.Columns.Add("Size", typeof(long));
                }
                myMasterDataTable6.Rows.Add("0-2 weeks", to2WeeksSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("2-4 weeks", to1MonthSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("1-2 months", to2MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("2-3 months", to3MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("3-6 months", to6MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("0.5-1 year", to12MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("1-2 years", to24MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("2-3 years", to36MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("3-4 years", to48MonthsSizeFormattedAccessed);
                myMasterDataTable6.Rows.Add("4+ years", above48MonthsSizeFormattedAccessed);

                // After this block, categoricalAxis and verticalAxis point at this chart's axes.
                rcvAccessDateSize.ShowTitle = true;
                rcvAccessDateSize.Title = "Document size per last accessed date (in " + fileSizeString + ")";
                rcvAccessDateSize.DataSource = myDataSet6;
                rcvAccessDateSize.View.Palette = Telerik.WinControls.UI.KnownPalette.Natural;
                var barSeries6 = new Telerik.WinControls.UI.BarSeries("Size", "Period");
                barSeries6.DataMember = "AccessDateSize";
                barSeries6.LegendTitle = "Document size per last accessed date";
                barSeries6.ShowLabels = true;
                rcvAccessDateSize.Series.AddRange(new BarSeries[] { barSeries6 });
                this.categoricalAxis = rcvAccessDateSize.Axes[0] as CategoricalAxis;
                this.categoricalAxis.Font = font1;
                this.verticalAxis = rcvAccessDateSize.Axes[1] as LinearAxis;
                this.verticalAxis.Font = font1;
                myDataSet6.Dispose();
                myMasterDataTable6.Dispose();
            }

            else
            {
                // Hides the tab items so the tabs cannot be selected. Their charts stay unbound
                // and the age size locals stay at 0.
                this.pvDocsPerCreationDate.Item.Visibility = ElementVisibility.Hidden;
                this.pvDocsPerModificationDate.Item.Visibility = ElementVisibility.Hidden;
                this.pvDocsPerAccessedDate.Item.Visibility = ElementVisibility.Hidden;
            }

            // Uses the clamped processedFiles, so it matches the processed slice of the pie, never
            // below 0.
            lblProcessedDocuments.Text = "Processed docs: " + processedFiles.ToString();
            // Overwrites the designer text "Found docs:" with "Total docs:".
            lblFoundDocuments.Text = "Total docs: " + MMain.TotalDocumentsFound.ToString();

            // Unit word for the time label. Every branch of the switch below assigns it, so it is
            // always set before use.
            string processingTime;
            // Starts as the raw MMain value. Only the minutes and hours cases replace it with a
            // converted copy.
            string shownTime = MMain.TotalProcessingTime;
            // DashboardTime picks the time unit: 1 for seconds, 2 for minutes, 3 for hours. Any
            // other value falls back to seconds.
            switch (MMain.DashboardTime)
            {
                // Seconds mode shows the stored value unchanged.
                case 1:
                    {
                        processingTime = "seconds";
                        break;
                    }

                case 2:
                    {
                        processingTime = "minutes";
                        // Only the shown value is converted; the shared MMain.TotalProcessingTime
                        // stays in seconds. 5400 seconds shows as "90" here. Convert.ToDecimal
                        // turns a null value into 0.
                        shownTime = Math.Round(Convert.ToDecimal(MMain.TotalProcessingTime) / 60, 2).ToString();
                        break;
                    }

                case 3:
                    {
                        processingTime = "hours";
                        // 5400 seconds shows as "1.5" here.
                        shownTime = Math.Round(Convert.ToDecimal(MMain.TotalProcessingTime) / 3600, 2).ToString();
                        break;
                    }

                // Unknown DashboardTime values show the raw value in seconds, the same as case 1.
                default:
                    {
                        processingTime = "seconds";
                        break;
                    }
            }

            // In seconds mode shownTime is still the raw MMain value. If that value is null,
            // shownTime.ToString() throws and the catch below supplies the text.
            try
            {
                lblProcessingTime.Text = "Processing time: " + shownTime.ToString() + " " + processingTime;
            }
            catch (Exception)
            {
                // Fallback text shown when building the time string throws.
                lblProcessingTime.Text = "Processing STOPPED!";
            }

            // The skipped count is the raw BadFilesCounter, matching the skipped pie slice.
            lblNumberOfErrors.Text = "Skipped docs: " + MMain.BadFilesCounter.ToString();
            // "NO CHECK" appears only when both HyperlinkExists and CheckBrokenLinks are false. If
            // either one is true, the global broken link count is shown, even when it is 0.
            if (MMain.HyperlinkExists == false && MMain.CheckBrokenLinks == false)
            {
                lblNumberOfBrokenLinks.Text = "Broken links: NO CHECK";
            }
            else
            {
                lblNumberOfBrokenLinks.Text = "Broken links: " + MMain.BrokenLinksCounterGlobal.ToString();
            }
            // Sums the nine per-type values after each was rounded, not the raw bytes. Example in
            // MB mode: three types at 0.4 MB each become 0, so the label reads "Documents size: 0
            // MBytes" for 1.2 MB. Age bucket sizes are not part of this total.
            lblTotalDocumentSize.Text = "Documents size: " + (excelSizeFormatted + wordSizeFormatted + powerpointSizeFormatted + visioSizeFormatted + projectSizeFormatted + oneNoteSizeFormatted + pdfSizeFormatted + textSizeFormatted + lnkSizeFormatted).ToString() + " " + fileSizeString;
        }

        /// <summary>
        /// Runs for each label of the six bar charts whose designer properties attach it. The pie
        /// charts are not hooked. It gives every label a white box with black text in font1.
        /// </summary>
        private void chartView_LabelFormatting(object sender, ChartViewLabelFormattingEventArgs e)
        {
            e.LabelElement.BorderColor = Color.White;
            e.LabelElement.BackColor = Color.White;
            e.LabelElement.ForeColor = Color.Black;
            // Assigns the shared font instance, so the bar chart labels match the axis and pie
            // text size.
            e.LabelElement.Font = font1;
        }

        /// <summary>
        /// Click handler attached through the btnOK property setter. The designer also makes btnOK
        /// the form's CancelButton with DialogResult.Cancel, so pressing Escape goes through this
        /// same button.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Hides the form instead of closing or disposing it, so the charts and their series
            // stay in memory until the owner disposes the form.
            this.Hide();
        }
    }
}
