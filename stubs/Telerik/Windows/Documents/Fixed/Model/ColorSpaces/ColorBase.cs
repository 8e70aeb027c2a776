// Part of the stand-in for the UI library's PDF document model: a colour of a document.
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    public abstract class ColorBase
    {
    }
}
