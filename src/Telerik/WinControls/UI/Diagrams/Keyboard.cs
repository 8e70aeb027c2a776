/*
 * Reads the modifier keys held right now, not at the time of an event. It also names the Control
 * and Shift flags for tests such as (Keyboard.Modifiers & ModifierKeys.Control) ==
 * ModifierKeys.Control.
 */
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Diagrams
{
    public static class Keyboard
    {
        public static Keys Modifiers
        {
            get { return Control.ModifierKeys;  }
        }
    }

    #region Modifier keys

    public static class ModifierKeys
    {
        public static Keys Control
        {
            get { return Keys.Control; }
        }

        public static Keys Shift
        {
            get { return Keys.Shift; }
        }

    }

    #endregion
}
