// Part of the stand-in for the UI library's PDF document model: how the inside of a shape is found.
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal enum FillRule
    {
        EvenOdd,
        Nonzero
    }
}
