/*
 * Gives MouseEventArgs a GetPosition method that returns the event's own Location, whatever
 * element is passed.
 */
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;


namespace Telerik.WinControls.UI.Diagrams
{
    internal static class ExtensionMethods
    {
        public static Point GetPosition(this MouseEventArgs args, RadElement element)
        {
            return args.Location;
        }
    }
}
