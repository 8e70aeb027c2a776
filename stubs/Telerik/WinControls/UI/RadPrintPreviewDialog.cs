// Part of the stand-in for the UI library (used by its chart).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The print preview of a print document.</summary>
    public class RadPrintPreviewDialog : PrintPreviewDialog
    {
        public RadPrintPreviewDialog(RadPrintDocument document)
        {
            this.Document = document;
        }

        public string ThemeName { get; set; }
    }
}
