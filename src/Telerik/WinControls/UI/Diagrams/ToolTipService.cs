/*
 * Static helpers for reading and writing tooltip text on diagram elements. Only FrameworkElement
 * instances carry text. Getting from any other element returns an empty string, and setting on one
 * does nothing.
 */
namespace Telerik.WinControls.UI.Diagrams
{
    public class ToolTipService
    {
        internal static string GetToolTip(RadObject uiElement)
        {
            FrameworkElement frameworkElement = uiElement as FrameworkElement;
            if (frameworkElement != null)
            {
                return frameworkElement.ToolTipText;
            }
            else
            {
                return string.Empty;
            }
        }

        internal static void SetToolTip(RadObject uiElement, string text)
        {
            FrameworkElement frameworkElement = uiElement as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }

            frameworkElement.ToolTipText = text;

            // For a Path whose Data is a RectangleGeometry, the element is also placed on the
            // canvas at the rectangle's top-left and marked to handle mouse input.
            if (uiElement is Path)
            {
                Path path = uiElement as Path;
                RectangleGeometry rectangleGeometry = path.Data as RectangleGeometry;
                if (rectangleGeometry != null)
                {
                    Canvas.SetLeft(frameworkElement, rectangleGeometry.Rect.X);
                    Canvas.SetTop(frameworkElement, rectangleGeometry.Rect.Y);

                    path.ShouldHandleMouseInput = true;
                }
            }
        }
    }
}
