// Part of the stand-in for the UI library's diagram: the data of a key press given to the tools.
using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    public class KeyArgs
    {
        public KeyArgs(Keys key, bool isFocusWithinItem)
        {
            this.Key = key;
            this.IsFocusWithinItem = isFocusWithinItem;
        }

        public Keys Key { get; private set; }

        public bool IsFocusWithinItem { get; private set; }
    }
}
