// Part of the stand-in for the UI library (used by its chart and PDF viewer).
namespace Telerik.WinControls.UI
{
    /// <summary>The pages of the print settings dialog.</summary>
    public class PrintSettingsPages : RadPageView
    {
    }
}
