// Part of the stand-in for the UI library: a numeric up-down editor.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadSpinEditor : NumericUpDown
    {
    }
}
