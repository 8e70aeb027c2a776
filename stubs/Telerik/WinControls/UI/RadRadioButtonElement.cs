// Part of the stand-in for the UI library's PDF viewer: a radio button element.
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadRadioButtonElement : RadToggleButtonElement
    {
    }
}
