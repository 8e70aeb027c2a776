// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a row or column of ribbon items.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadRibbonBarButtonGroup : StackLayoutElement
    {
        public RadRibbonBarButtonGroup()
        {
            Children.Add(new Telerik.WinControls.Primitives.FillPrimitive());
            Items = new RadItemOwnerCollection();
            RibbonItemsMirror.Mirror(Items, this);
            ElementSpacing = 2;
            DrawText = false;
        }

        public RadItemOwnerCollection Items { get; }

        public bool ShowBorder { get; set; }

        public bool ShowBackColor { get; set; }
    }
}
