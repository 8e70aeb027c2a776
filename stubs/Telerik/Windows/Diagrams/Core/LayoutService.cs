// Part of the stand-in for the UI library's diagram: the service that arranges the diagram's shapes by the tree or the layered layout.
namespace Telerik.Windows.Diagrams.Core
{
    public class LayoutService : GraphServiceBase, ILayoutService
    {
        public LayoutService(IGraphInternal graph)
            : base(graph)
        {
        }

        public bool IsLayouting { get; private set; }

        public void Layout(LayoutType type, object settings)
        {
            this.IsLayouting = true;
            try
            {
                if (type == LayoutType.Tree)
                {
                    new TreeLayout().Layout(this.Graph, settings);
                }
                else
                {
                    new SugiyamaLayout().Layout(this.Graph, settings);
                }
            }
            finally
            {
                this.IsLayouting = false;
            }
        }
    }
}
