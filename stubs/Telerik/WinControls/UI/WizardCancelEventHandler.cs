// Part of the stand-in for the UI library: handler of a wizard's Next/Previous.
namespace Telerik.WinControls.UI
{
    public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);
}
