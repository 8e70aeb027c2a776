// Part of the stand-in for the UI library's old PDF reader: a dictionary of named entries.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfDictionaryOld : PdfObjectOld
    {
        private readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public PdfDictionaryOld(PdfContentManager contentManager)
            : base(contentManager)
        {
        }

        public void Add(string key, object value)
        {
            this.entries[key] = value;
        }

        public bool TryGetElement(string key, out object value)
        {
            return this.entries.TryGetValue(key, out value);
        }
    }
}
