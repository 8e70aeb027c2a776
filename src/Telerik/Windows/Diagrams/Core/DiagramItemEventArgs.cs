namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents an event data for event raised from a single <see cref="IDiagramItem"/> item, such as Updated.
    /// </summary>
    public class DiagramItemEventArgs
    {
        /// <summary>
        /// This class does not derive from EventArgs. Item can be replaced only inside the
        /// assembly.
        /// </summary>
        public DiagramItemEventArgs(IDiagramItem diagramItem)
        {
            this.Item = diagramItem;
        }

        public IDiagramItem Item { get; internal set; }
    }
}
