// Part of the stand-in for the UI library's PDF document model: an element's place.
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal interface IPosition
    {
        Matrix Matrix { get; }
    }
}
