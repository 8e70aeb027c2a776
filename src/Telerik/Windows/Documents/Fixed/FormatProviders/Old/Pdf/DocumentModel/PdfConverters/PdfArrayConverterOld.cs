using System;
using System.Linq;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    /// <summary>
    /// Represents a converter which occasionally converts <see cref="PdfToken" /> objects to <see cref="PdfArrayOld" /> objects.
    /// If the <see cref="PdfToken" /> cannot be represented by one, it will be encapsulated in a new <see cref="PdfArrayOld" />.
    /// </summary>
    internal class PdfArrayConverterOld : IndirectReferenceConverterBase
    {
        /// <summary>
        /// Converts the given <see cref="PdfToken" /> to a <see cref="PdfArrayOld" />.
        /// </summary>
        public override object Convert(Type type, PdfContentManager contentManager, object value)
        {
            Guard.ThrowExceptionIfNull(type, "type");
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");
            Guard.ThrowExceptionIfNull(value, "value");

            // The base resolves indirect references first, so a reference that points to an array
            // returns that array instead of wrapping the reference.
            var result = base.Convert(type, contentManager, value);
            var array = result as PdfArrayOld;
            if (array == null)
            {
                // A single value that is not an array becomes a one-element array, so a lone
                // number 5 becomes [5].
                return new PdfArrayOld(contentManager, Enumerable.Repeat(result, 1));
            }

            return array;
        }
    }
}
