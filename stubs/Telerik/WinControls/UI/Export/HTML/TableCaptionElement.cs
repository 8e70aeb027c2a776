// Part of the stand-in for the UI library: the caption element of an exported HTML table (CSS styles by name).
using System.Collections.Generic;

namespace Telerik.WinControls.UI.Export.HTML
{
    public class TableCaptionElement
    {
        public Dictionary<string, string> Styles { get; } = new Dictionary<string, string>();
    }
}
