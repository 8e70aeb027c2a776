// Part of the stand-in for the UI library: a wizard's last page.
namespace Telerik.WinControls.UI
{
    public class WizardCompletionPage : WizardPage
    {
    }
}
