// Part of the stand-in for the UI library's PDF document model: a run of drawn characters.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Content;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class GlyphsLayoutBox : IContentElement
    {
        public GlyphsLayoutBox()
        {
            this.Children = new List<IContentElement>();
        }

        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.GlyphLayoutBox; }
        }

        public List<IContentElement> Children { get; private set; }
    }
}
