using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Telerik.Windows.Diagrams.Core.Layout;
    
namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the base class for layouts of <see cref="IGraph"/> instances.
    /// </summary>
    /// <remarks>
    /// Each instance of <see cref="LayoutBase{TNodeData, TLinkData}"/> must be able to layout any given
    /// <see cref="ContainerGraph{TNodeData,TLinkData}"/> instance with a given parameterization.
    /// </remarks>
    /// <typeparam name="TNodeData">Custom data per each node.</typeparam>
    /// <typeparam name="TLinkData">Custom data per each link.</typeparam>
    public abstract class LayoutBase<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        /// <summary>
        /// Running placement cursor used by MoveToCurrentOffset and MoveToOffset. BeginLayout
        /// resets it to Margin, and each move advances the horizontal part by the moved graph's
        /// width plus Margin.Width.
        /// </summary>
        private double currentHorizontalOffset = 0;
        private double currentVerticalOffset = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutBase{TNodeData, TLinkData}"/> class.
        /// </summary>
        protected LayoutBase()
        {
            this.Margin = new Size(0, 0);
        }

        /// <summary>
        /// Gets or sets the current margin of the <see cref="LayoutBase{TNodeData, TLinkData}"/>.
        /// This property is used when each component is layout separately in order to move its bounds
        /// by this margin.
        /// </summary>
        private Size Margin { get; set; }

        /// <summary>
        /// Builds a graph of the containers given a graph that may contain containers.
        /// </summary>
        /// <param name="diagramControl">The diagram control.</param>
        /// <returns>A graph that is a hierarchical representation of the containers.</returns>
        public static Graph<TNodeData, TLinkData> BuildContainerHierarchy(IGraph diagramControl)
        {
            // Returns null rather than an empty graph when the diagram has no containers, so
            // callers must check the result.
            List<IContainerShape> containers = diagramControl.Shapes.OfType<IContainerShape>().ToList();
            if (!containers.Any())
            {
                return null;
            }

            // A virtual root without a shape ties every top-level container into one tree, so
            // several unrelated container hierarchies still share a single Root.
            Graph<TNodeData, TLinkData> hyperGraph = new Graph<TNodeData, TLinkData>(diagramControl, false);
            Node<TNodeData, TLinkData> dummyRoot = new Node<TNodeData, TLinkData>(null) { IsVirtual = true };
            hyperGraph.AddNode(dummyRoot);
            hyperGraph.Root = dummyRoot;

            // Only top-level containers start a walk. Nested ones are reached through their
            // parent's ChildrenItems.
            foreach (IContainerShape cont in containers.Where(c => c.ParentContainer == null))
            {
                LayoutBase<TNodeData, TLinkData>.VisitContainer(cont, dummyRoot, hyperGraph);
            }

            return hyperGraph;
        }

        /// <summary>
        /// Performs a layout operation with given settings.
        /// </summary>
        /// <param name="diagramControl">The diagram control.</param>
        /// <param name="settings">The settings for the layout.</param>
        public abstract void Layout(IGraph diagramControl, object settings);

        /// <summary>
        /// Performs a local layout operation with given settings.
        /// </summary>
        /// <param name="containerGraph">The container graph.</param>
        /// <param name="settings">The settings.</param>
        public abstract void Layout(ContainerGraph<TNodeData, TLinkData> containerGraph, object settings);

        /// <summary>
        /// Ends the layout.
        /// </summary>
        /// <param name="diagramControl">The diagram control.</param>
        /// <param name="type">The type.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="beginState">State of the begin.</param>
        /// <param name="finalState">State of the final.</param>
        /// <param name="commit">if set to <c>true</c> [commit].</param>
        /// <param name="animate">if set to <c>true</c> [animate].</param>
        internal static void EndLayout(
            IGraphInternal diagramControl,
            LayoutType type,
            object settings, 
            DiagramLayoutState beginState,
            DiagramLayoutState finalState,
            bool commit = true, 
            bool animate = false)
        {
            // The argument order differs from this method's own: animate is passed before commit.
            diagramControl.CommitBatchTransformation(beginState, finalState, animate, commit, type, settings);
        }

        /// <summary>
        /// Begins a layout operation.
        /// </summary>
        /// <param name="diagramControl">The diagram control.</param>
        /// <returns>A result from the operation.</returns>
        internal DiagramLayoutState BeginLayout(IGraph diagramControl)
        {
            // The begin state is taken before any shape moves, so the batch change can later be
            // committed or animated from it. Resetting the cursor makes each run start at the
            // margin.
            DiagramLayoutState beginState = diagramControl.BeginBatchTransformation();
            this.currentHorizontalOffset = this.Margin.Width;
            this.currentVerticalOffset = this.Margin.Height;
            return beginState;
        }

        /// <summary>
        /// Packs components into rows from left to right, widest first. A row wraps only once the
        /// running offset has reached maxWidth, so the last component in a row may overrun it.
        /// Example: margin 10, spacing 20, maxWidth 300 and widths 200, 150, 100. The first is
        /// placed at x=10 and the second at 230. The offset then becomes 400, so the third wraps to
        /// x=10 on the next row, placed below the row's tallest component plus spacing.
        /// </summary>
        protected void GridLayoutComponents(IEnumerable<Graph<TNodeData, TLinkData>> components, double maxWidth, Size margin, Size componentsMargin)
        {
            #region Contracts

            if (components == null)
            {
                throw new ArgumentNullException("components");
            }

            #endregion

            List<Graph<TNodeData, TLinkData>> listOfComponents = components.ToList();

            // sort by width
            List<Graph<TNodeData, TLinkData>> orderedComponents = listOfComponents
                .OrderByDescending(c => c.GetBoundingRectangle().Width)
                .ToList();

            double horizontalOffset = margin.Width;
            double verticalOffset = margin.Height;

            double lastHeight = 0;
            while (orderedComponents.Count > 0)
            {
                if (horizontalOffset >= maxWidth)
                {
                    horizontalOffset = margin.Width;
                    verticalOffset = verticalOffset + lastHeight + componentsMargin.Height;
                    lastHeight = 0;
                }

                Graph<TNodeData, TLinkData> graph = orderedComponents[0];
                orderedComponents.RemoveAt(0);
                this.MoveToOffset(graph, new Size(horizontalOffset, verticalOffset), false);

                Rect graphBounds = graph.GetBoundingRectangle();
                double height = graphBounds.Height;
                // Non-positive or NaN sizes count as zero. For example, Rect.Empty has
                // negative-infinity size and would otherwise drive the offsets to infinity or NaN.
                if (height <= 0 || double.IsNaN(height))
                {
                    height = 0;
                }

                double width = graphBounds.Width;
                if (width <= 0 || double.IsNaN(width))
                {
                    width = 0;
                }

                // The row height is the tallest component placed in the current row so far.
                if (height >= lastHeight)
                {
                    lastHeight = height;
                }

                horizontalOffset = horizontalOffset + width + componentsMargin.Width;
            }
        }

        /// <summary>
        /// Post-order walk: child containers are laid out and fitted before their parent. This way
        /// the parent's layout sees each child container at its final size. The container-less root
        /// is rejected, because it has no container to fit.
        /// </summary>
        protected void IterateContainerLayout(Node<ContainerGraph<TNodeData, TLinkData>, object> containerGraphNode, object settings, ref List<Node<TNodeData, TLinkData>> result)
        {
            #region Contracts

            if (containerGraphNode == null)
            {
                throw new ArgumentNullException("containerGraphNode");
            }

            if (containerGraphNode.Data.Container == null)
            {
                throw new InvalidOperationException("This method should not be used for the root/global layout.");
            }

            #endregion

            List<Node<ContainerGraph<TNodeData, TLinkData>, object>> children = containerGraphNode.Children.ToList();
            if (children.Any())
            {
                foreach (Node<ContainerGraph<TNodeData, TLinkData>, object> n in children)
                {
                    this.IterateContainerLayout(n, settings, ref result);
                }
            }

            this.Layout(containerGraphNode.Data, settings);

            List<Node<TNodeData, TLinkData>> nodes = containerGraphNode.Data.Graph.Nodes.ToList();

            // Shapes must be moved before FitToChildren so the container resizes around the new
            // positions. The container node then reads its new bounds back from the shape, and the
            // parent's layout uses them.
            nodes.ForEach(n => n.AssociatedShape.Position = n.BoundingRectangle.Position());
            containerGraphNode.Data.Container.FitToChildren();
            containerGraphNode.Data.ContainerNode.GetBoundsFromAssociatedShape();

            // Appends this container's nodes after those of all its descendants.
            result.AddRange(containerGraphNode.Data.Graph.Nodes);
        }

        /// <summary>
        /// Shifts the graph so that the top-left of its bounding box lands on the cursor, then
        /// advances the cursor. extra is applied only when links are not moved. Example: cursor
        /// (10,0) and bounds at (50,30), width 100. The shift is (-40,-30), and the cursor moves on
        /// to 110 plus Margin.Width.
        /// </summary>
        protected Point MoveToCurrentOffset(GraphBase<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>> layoutGraph, Point extra, bool moveLinks = false)
        {
            Rect bounds = layoutGraph.GetBoundingRectangle();
            double x = this.currentHorizontalOffset - bounds.X;
            double y = this.currentVerticalOffset - bounds.Y;
            if (moveLinks)
            {
                layoutGraph.MoveGraph(x, y);
            }
            else
            {
                foreach (Node<TNodeData, TLinkData> node in layoutGraph.Nodes)
                {
                    Rect rect = node.BoundingRectangle;
                    rect.X += x + extra.X;
                    rect.Y += y + extra.Y;
                    node.BoundingRectangle = rect;
                }
            }

            this.currentHorizontalOffset += bounds.Width + this.Margin.Width;
            return new Point(x, y);
        }

        /// <summary>
        /// Like MoveToCurrentOffset, but targets the given offset. It still advances the shared
        /// horizontal cursor.
        /// </summary>
        protected Point MoveToOffset(GraphBase<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>> layoutGraph, Size offset, bool moveLinks = false)
        {
            Rect bounds = layoutGraph.GetBoundingRectangle();
            double x = offset.Width - bounds.X;
            double y = offset.Height - bounds.Y;
            if (moveLinks)
            {
                layoutGraph.MoveGraph(x, y);
            }
            else
            {
                foreach (Node<TNodeData, TLinkData> node in layoutGraph.Nodes)
                {
                    Rect rect = node.BoundingRectangle;
                    // The X and Y of Rect.Empty cannot be set in WPF. A node without bounds
                    // therefore becomes a zero-size rect at the origin before it is shifted.
                    if (rect == Rect.Empty)
                    {
                        rect = new Rect(0, 0, 0, 0);
                    }

                    rect.X += x;
                    rect.Y += y;
                    node.BoundingRectangle = rect;
                }
            }

            this.currentHorizontalOffset += bounds.Width + this.Margin.Width;
            return new Point(x, y);
        }

        /// <summary>
        /// Adds one node for the container and an edge from its parent, then recurses.
        /// Non-container children never enter this graph.
        /// </summary>
        private static void VisitContainer(
            IContainerShape container,
            Node<TNodeData, TLinkData> parent,
            Graph<TNodeData, TLinkData> graph)
        {
            #region Contracts

            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            #endregion

            Node<TNodeData, TLinkData> dummyNode = new Node<TNodeData, TLinkData>(container) { IsVirtual = false };
            graph.AddNode(dummyNode);

            Edge<TNodeData, TLinkData> dummyEdge = new Edge<TNodeData, TLinkData>
            {
                Source = parent,
                Sink = dummyNode
            };
            graph.AddLink(dummyEdge);

            List<IContainerShape> children = container.ChildrenItems.OfType<IContainerShape>().ToList();
            if (!children.Any())
            {
                return;
            }

            foreach (IContainerShape child in children)
            {
                VisitContainer(child, dummyNode, graph);
            }
        }
    }
}
