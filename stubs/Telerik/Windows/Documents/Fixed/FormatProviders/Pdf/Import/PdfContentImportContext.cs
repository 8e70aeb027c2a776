// Part of the stand-in for the UI library's PDF document model: import state of one content stream with its named graphics states.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Collections;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class PdfContentImportContext : IPdfContentImportContext, IPdfImportContext
    {
        public PdfContentImportContext()
        {
            this.Content = new ContentCollection();
            this.ExtGStates = new Dictionary<string, PdfDictionary>();
        }

        public IPdfImportContext Owner
        {
            get { return this; }
        }

        public Marker CurrentMarker { get; set; }

        public ContentCollection Content { get; private set; }

        public Dictionary<string, PdfDictionary> ExtGStates { get; private set; }

        public PdfPrimitive GetExtGState(PostScriptReader reader, PdfName name)
        {
            PdfDictionary dictionary;
            if (!this.ExtGStates.TryGetValue(name.Value, out dictionary))
            {
                throw new KeyNotFoundException("No graphics state named " + name.Value);
            }

            return dictionary;
        }

        public ExtGState GetExtGState(PostScriptReader reader, PdfPrimitive extGStateObject)
        {
            var state = new ExtGState();
            var dictionary = (PdfDictionary)extGStateObject;
            PdfPrimitive value;
            if (dictionary.Items.TryGetValue("LW", out value))
            {
                state.LineWidth = ((PdfReal)value).Value;
            }

            if (dictionary.Items.TryGetValue("ML", out value))
            {
                state.MiterLimit = ((PdfReal)value).Value;
            }

            if (dictionary.Items.TryGetValue("CA", out value))
            {
                state.StrokeAlpha = ((PdfReal)value).Value;
            }

            if (dictionary.Items.TryGetValue("ca", out value))
            {
                state.FillAlpha = ((PdfReal)value).Value;
            }

            return state;
        }
    }
}
