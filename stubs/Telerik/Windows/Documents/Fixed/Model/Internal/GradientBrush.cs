// Part of the stand-in for the UI library's old PDF reader: a brush whose colour changes along its stops.
namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal abstract class GradientBrush
    {
        public GradientStop[] GradientStops { get; set; }
    }
}
