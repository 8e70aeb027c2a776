// Part of the stand-in for the UI library's PDF document model: state shared while brushes of one element are made.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class BrushRendererContext
    {
    }
}
