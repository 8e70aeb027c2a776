// Part of the stand-in for the UI library's diagram: the diagram-wide values saved with a diagram: its id, title and description.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class DiagramMetadata
    {
        public DiagramMetadata()
        {
            this.Id = Guid.NewGuid().ToString();
        }

        public DiagramMetadata(IGraph graph)
            : this()
        {
            this.Graph = graph;
        }

        public IGraph Graph { get; private set; }

        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
