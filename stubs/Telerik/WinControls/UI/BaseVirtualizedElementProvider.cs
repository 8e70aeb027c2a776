// Part of the stand-in for the UI library's PDF viewer: base of the element makers of virtualized lists.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public abstract class BaseVirtualizedElementProvider<T> : IVirtualizedElementProvider<T>
    {
        public abstract IVirtualizedElement<T> CreateElement(T data, object context);

        public abstract SizeF GetElementSize(T item);
    }
}
