// Part of the stand-in for the UI library's diagram: which shapes a graph built from the diagram leaves out.
namespace Telerik.Windows.Diagrams.Core
{
    public class GraphAnalysisSettings
    {
        public GraphAnalysisSettings()
        {
            this.IgnoreInvisible = true;
        }

        public bool IgnoreContainers { get; set; }

        public bool IgnoreInvisible { get; set; }

        public bool LayoutContainerChildren { get; set; }
    }
}
