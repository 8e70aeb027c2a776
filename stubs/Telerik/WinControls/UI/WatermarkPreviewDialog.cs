// Part of the stand-in for the UI library's PDF viewer: the dialog for a print document's watermark: no watermark settings are offered here.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class WatermarkPreviewDialog : RadForm
    {
        public WatermarkPreviewDialog(RadPrintDocument document)
        {
            this.Document = document;
            this.Text = "Watermark";
            var label = new Label { Text = "Watermarks are not supported.", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            this.Controls.Add(label);
        }

        public RadPrintDocument Document { get; private set; }
    }
}
