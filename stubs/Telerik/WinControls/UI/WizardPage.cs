// Part of the stand-in for the UI library: a page of a wizard: a title, a header line and the panel
// that holds its controls.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class WizardPage : LightVisualElement
    {
        public string Title { get; set; }
        public string Header { get; set; }
        public Panel ContentArea { get; set; }
    }
}
