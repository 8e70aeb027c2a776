// Part of the stand-in for the UI library's PDF document model: the content elements of a page.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    internal class ContentCollection : List<IContentElement>
    {
    }
}
