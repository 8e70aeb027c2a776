// Part of the stand-in for the UI library's old PDF reader: the shared converters.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal static class Converters
    {
        public static readonly PdfArrayConverterOld PdfArrayConverter = new PdfArrayConverterOld();

        public static readonly FunctionConverter FunctionConverter = new FunctionConverter();

        public static readonly ColorSpaceConverter ColorSpaceConverter = new ColorSpaceConverter();

        public static readonly MaskConverter MaskConverter = new MaskConverter();

        public static readonly PdfIntConverter PdfIntConverter = new PdfIntConverter();

        public static readonly PdfBoolConverter PdfBoolConverter = new PdfBoolConverter();

        public static readonly XObjectConverter XObjectConverter = new XObjectConverter();
    }
}
