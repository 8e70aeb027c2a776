// Part of the stand-in for the UI library: a wizard's first page.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class WizardWelcomePage : WizardPage
    {
        public Image Icon { get; set; }
    }
}
