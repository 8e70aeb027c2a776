// Part of the stand-in for the UI library's old PDF reader: turns a value as read into the object a property wants, by the kind of value.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Functions
{
    internal abstract class ConverterBase
    {
        public virtual bool HandlesIndirectReference
        {
            get { return false; }
        }

        public virtual object Convert(Type type, PdfContentManager contentManager, object value)
        {
            if (value is PdfArrayOld)
            {
                return this.ConvertFromPdfArray(type, contentManager, (PdfArrayOld)value);
            }

            if (value is PdfDataStream)
            {
                return this.ConvertFromPdfDataStream(type, contentManager, (PdfDataStream)value);
            }

            if (value is PdfDictionaryOld)
            {
                return this.ConvertFromPdfDictionary(type, contentManager, (PdfDictionaryOld)value);
            }

            // An indirect reference is returned unchanged in this stub; the library's reader
            // resolves it to the object it names.
            return value;
        }

        protected virtual object ConvertFromPdfArray(Type type, PdfContentManager contentManager, PdfArrayOld array)
        {
            return array;
        }

        protected virtual object ConvertFromPdfDataStream(Type type, PdfContentManager contentManager, PdfDataStream stream)
        {
            return stream;
        }

        protected virtual object ConvertFromPdfDictionary(Type type, PdfContentManager contentManager, PdfDictionaryOld dictionary)
        {
            return dictionary;
        }
    }
}
