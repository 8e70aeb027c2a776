// Part of the stand-in for the UI library: converts custom font names for the property grid.
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class CustomFontTypeConverter : StringConverter
    {
    }
}
