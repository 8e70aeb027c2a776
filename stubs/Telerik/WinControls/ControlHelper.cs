// Part of the stand-in for the UI library: finds the child controls of a kind.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class ControlHelper
    {
        /// <summary>The children of the kind, in order; with recurse, their children too (depth first).</summary>
        public static List<T> GetChildControls<T>(this Control parent, bool recurse = false) where T : Control
        {
            var found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T) found.Add((T)child);
                if (recurse) found.AddRange(child.GetChildControls<T>(true));
            }
            return found;
        }
    }
}
