/*
 * Static helpers for attaching and detaching left-button-down handlers and for reading the cursor
 * position relative to an element.
 */
using System;
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    internal class Mouse
    {
        internal static void RemoveMouseDownHandler(UIElement element, EventHandler<MouseButtonEventArgs> handler)
        {
            // fix for mouse down event handled
            if (element is Rectangle)
            {
                // Only rectangles stop handling mouse input on removal; other elements keep it
                // enabled.
                element.ShouldHandleMouseInput = false;
            }

            element.MouseLeftButtonDown -= handler;
        }

        internal static void AddMouseDownHandler(UIElement element, EventHandler<MouseButtonEventArgs> handler)
        {
            // Enables mouse input first so the element receives the clicks the handler listens
            // for.
            element.ShouldHandleMouseInput = true;
            element.MouseLeftButtonDown += handler;
        }

        /// <summary>
        /// Converts the current screen cursor position into the element's coordinates.
        /// </summary>
        internal static Point GetPosition(UIElement element)
        {
            return element.PointFromScreen(Control.MousePosition);
        }
    }
}
