namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a base class for graph service providers.
    /// </summary>
    public abstract class GraphServiceBase
    {
        private readonly IGraphInternal graph;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphServiceBase"/> class.
        /// </summary>
        /// <param name="graph">The view model.</param>
        internal GraphServiceBase(IGraphInternal graph)
        {
            // The constructor is internal, so only types in this assembly can derive directly. The
            // graph is kept as given, with no null check.
            this.graph = graph;
        }

        /// <summary>
        /// Gets The main view model.
        /// </summary>
        protected IGraphInternal Graph
        {
            get
            {
                return this.graph;
            }
        }
    }
}
