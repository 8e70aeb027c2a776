// Part of the stand-in for the UI library's diagram: the layer data of a node in the layered layout.
namespace Telerik.Windows.Diagrams.Core
{
    public class SugiyamaData
    {
        // -1: in no layer yet; the layered processor places such nodes beside their placed neighbours.
        public SugiyamaData()
        {
            this.LayerId = -1;
        }

        public int LayerId { get; set; }

        public double Position { get; set; }

        public bool IsVirtual { get; set; }

        public int HistoryCount { get; set; }

        public int FutureCount { get; set; }

        public double HistoryPosition { get; set; }

        public double FuturePosition { get; set; }
    }
}
