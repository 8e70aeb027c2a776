// Part of the stand-in for the UI library: converts images for the property grid.
using System.Drawing;

namespace Telerik.WinControls.Primitives
{
    public class ImageTypeConverter : ImageConverter
    {
    }
}
