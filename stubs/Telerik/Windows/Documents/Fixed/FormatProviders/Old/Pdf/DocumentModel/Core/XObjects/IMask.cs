// Part of the stand-in for the UI library's old PDF reader: a mask over an image's pixels.
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    internal interface IMask
    {
        SizeI GetMaskedImageSize(XImage image);
    }
}
