/*
 * Returns the element's Parent when it is a UIElement, otherwise null.
 */
namespace Telerik.WinControls.UI.Diagrams
{
	internal class VisualTreeHelper
	{
		internal static UIElement GetParent(UIElement uiElement)
		{
            return uiElement.Parent as UIElement;
        }
	}
}
