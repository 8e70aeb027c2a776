// Part of the stand-in for the UI library's diagram: the service that arranges the diagram's shapes by a layout.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ILayoutService
    {
        bool IsLayouting { get; }

        void Layout(LayoutType type, object settings);
    }
}
