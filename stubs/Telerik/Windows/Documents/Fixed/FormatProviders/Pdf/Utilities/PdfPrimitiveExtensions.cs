// Part of the stand-in for the UI library's PDF document model: number and array conversions.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    internal static class PdfPrimitiveExtensions
    {
        public static PdfReal ToPdfReal(this double value)
        {
            return new PdfReal(value);
        }

        public static PdfArray ToPdfArray(this IEnumerable<double> values)
        {
            var array = new PdfArray();
            foreach (double value in values)
            {
                array.Add(new PdfReal(value));
            }

            return array;
        }
    }
}
