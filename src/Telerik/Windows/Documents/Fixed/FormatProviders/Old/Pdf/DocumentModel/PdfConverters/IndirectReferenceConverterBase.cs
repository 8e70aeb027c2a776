/*
 * Resolves indirect PDF references into converted objects and caches each result in the content
 * manager so that a reference converts only once. Convert sends reference values to
 * ConvertFromIndirectReference and all other values to the base conversion. On a cache miss, the
 * referenced object's value is converted through Convert again, so chained references resolve too.
 * The result is then tagged with its reference and registered.
 */
using System;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal abstract class IndirectReferenceConverterBase : ConverterBase
    {
        public override bool HandlesIndirectReference
        {
            get { return true; }
        }

        public override object Convert(Type type, PdfContentManager contentManager, object value)
        {
            Guard.ThrowExceptionIfNull(type, "type");
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");

            var indirectReference = value as IndirectReferenceOld;
            if (indirectReference != null)
            {
                return this.ConvertFromIndirectReference(type, contentManager, indirectReference);
            }

            return base.Convert(type, contentManager, value);
        }

        protected virtual object ConvertFromIndirectReference(Type type, PdfContentManager contentManager, IndirectReferenceOld indirectReference)
        {
            object result;
            // A hit returns the instance registered earlier for this reference, so repeated
            // references share one object.
            if (!contentManager.TryGetPdfObject(indirectReference, out result))
            {
                IndirectObjectOld indirectObject;
                if (contentManager.TryGetIndirectObject(indirectReference, out indirectObject))
                {
                    // Calling this.Convert rather than base lets a value that is itself a
                    // reference resolve in turn.
                    result = this.Convert(type, contentManager, indirectObject.Value);
                }

                var pdfObject = result as PdfObjectOld;
                if (pdfObject != null)
                {
                    pdfObject.Reference = indirectReference;
                }

                // Registration happens even when the indirect object lookup fails, leaving result
                // as TryGetPdfObject set it.
                contentManager.RegisterIndirectReference(indirectReference, result);
            }

            return result;
        }
    }
}
