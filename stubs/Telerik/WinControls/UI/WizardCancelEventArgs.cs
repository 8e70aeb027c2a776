// Part of the stand-in for the UI library: a wizard's Next/Previous, which a handler may cancel.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class WizardCancelEventArgs : CancelEventArgs
    {
    }
}
