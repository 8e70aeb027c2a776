// Part of the stand-in for the UI library's PDF viewer: an element that shows one item of a virtualized list.
namespace Telerik.WinControls.UI
{
    public interface IVirtualizedElement<T>
    {
        T Data { get; }

        void Attach(T data, object context);

        void Detach();

        void Synchronize();

        bool IsCompatible(T data, object context);
    }
}
