// Part of the stand-in for the UI library's PDF viewer: makes the elements of a virtualized list.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public interface IVirtualizedElementProvider<T>
    {
        IVirtualizedElement<T> CreateElement(T data, object context);

        SizeF GetElementSize(T item);
    }
}
