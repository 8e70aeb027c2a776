// Part of the stand-in for the UI library: a visual element that can be used as a component (has a site).
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class RadComponentElement : VisualElement
    {
        [Browsable(false)]
        public ISite Site { get; set; }
    }
}
