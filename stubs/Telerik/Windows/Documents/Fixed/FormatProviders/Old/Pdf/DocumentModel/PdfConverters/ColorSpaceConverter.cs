// Part of the stand-in for the UI library's old PDF reader: makes a colour space from its name.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal class ColorSpaceConverter : ConverterOf<ColorSpaceOld>
    {
        public override object Convert(Type type, PdfContentManager contentManager, object value)
        {
            var name = base.Convert(type, contentManager, value) as string;
            if (name == null)
            {
                throw new NotSupportedException("Only device colour spaces are read.");
            }

            return new ColorSpaceOld(name);
        }
    }
}
