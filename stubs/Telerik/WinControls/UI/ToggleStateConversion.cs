// Part of the stand-in for the UI library: the toggle state of a Windows Forms check state and back (checked is on, indeterminate stays indeterminate).
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    internal static class ToggleStateConversion
    {
        internal static ToggleState FromCheckState(CheckState state)
        {
            return state == CheckState.Checked ? ToggleState.On : state == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
        }

        internal static CheckState ToCheckState(ToggleState state)
        {
            return state == ToggleState.On ? CheckState.Checked : state == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
        }
    }
}
