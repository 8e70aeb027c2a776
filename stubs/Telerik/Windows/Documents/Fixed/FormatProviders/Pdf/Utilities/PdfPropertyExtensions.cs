// Part of the stand-in for the UI library's PDF document model: copies a PDF value into the model.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    internal static class PdfPropertyExtensions
    {
        // A missing value leaves the target as it is.
        public static void CopyToProperty<T, TValue>(this T source, ValueHolder<TValue> target, Func<T, TValue> convert) where T : PdfPrimitive
        {
            if (source != null)
            {
                target.Value = convert(source);
                target.HasValue = true;
            }
        }
    }
}
