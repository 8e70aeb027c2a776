// Part of the stand-in for the UI library (used by its chart).
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Something a print document prints page by page.</summary>
    public interface IPrintable
    {
        int BeginPrint(RadPrintDocument sender, PrintEventArgs args);

        bool EndPrint(RadPrintDocument sender, PrintEventArgs args);

        bool PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args);

        Form GetSettingsDialog(RadPrintDocument document);
    }
}
