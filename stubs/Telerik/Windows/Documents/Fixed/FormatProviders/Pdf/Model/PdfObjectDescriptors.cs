// Part of the stand-in for the UI library's PDF document model: the readers of each kind of object.
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model
{
    internal static class PdfObjectDescriptors
    {
        private static readonly Dictionary<Type, PdfObjectDescriptor> Descriptors = new Dictionary<Type, PdfObjectDescriptor>();
        private static readonly PdfObjectDescriptor Default = new PdfObjectDescriptor(new Converter());

        public static PdfObjectDescriptor GetPdfObjectDescriptor<T>()
        {
            PdfObjectDescriptor descriptor;
            return Descriptors.TryGetValue(typeof(T), out descriptor) ? descriptor : Default;
        }

        public static void Register<T>(IConverter converter)
        {
            Descriptors[typeof(T)] = new PdfObjectDescriptor(converter);
        }
    }
}
