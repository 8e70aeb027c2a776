/*
 * Arranges diagram shapes as trees and hands the before and after positions to the diagram as one
 * batch. The whole-diagram Layout takes one of two routes. It can walk a container hierarchy
 * bottom-up, laying out each container's inner graph and then fitting the container to its
 * children. Otherwise it builds one flat graph of the diagram. A flat graph is split into
 * connected components, each gets a root, and a spanning tree from that root is passed to
 * TreeLayoutProcessor, after which the components are packed into a grid; in radial mode with
 * components kept together, one virtual node links every component root so a single tree is laid
 * out instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Diagrams.Core.Layout;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a tree layout operation for <see cref="IGraph"/> instances.
    /// Supports various different tree layouts.
    /// </summary>
    public sealed class TreeLayout : LayoutBase<TreeLayoutData, object>
    {
        /// <summary>
        /// Performs a tree layout operation with given settings.
        /// </summary>
        /// <param name="diagramControl">The diagram control.</param>
        /// <param name="settings">The tree settings for the layout.</param>
        public override void Layout(IGraph diagramControl, object settings)
        {
            // A settings object of any other type is rejected below with ArgumentException, while
            // null falls back to default TreeLayoutSettings.
            TreeLayoutSettings treeSettings = settings as TreeLayoutSettings;

            if (settings != null && treeSettings == null)
            {
                throw new ArgumentException("NotTreeSettings", "settings");
            }

            if (treeSettings == null)
            {
                treeSettings = new TreeLayoutSettings();
            }

            // keep the current state
            DiagramLayoutState beginState = this.BeginLayout(diagramControl);
            // The same filter flags feed both branches: the hyper tree adapter and the flat Graph
            // constructor both receive them.
            GraphAnalysisSettings graphSettings = new GraphAnalysisSettings()
            {
                IgnoreContainers = treeSettings.IgnoreContainers,
                IgnoreInvisible = treeSettings.IgnoreInvisible,
                LayoutContainerChildren = treeSettings.LayoutContainerChildren
            };

            IGraphInternal implementer = diagramControl as IGraphInternal;
            // Container-aware mode applies only when containers are neither ignored nor left with
            // their children unarranged; in every other case the diagram is treated as one flat
            // graph.
            if (!treeSettings.IgnoreContainers && treeSettings.LayoutContainerChildren)
            {
                // we work on the hyper graph structure, so if a container is arranged by
                // the algorithm, its children should be positioned inside it initially
                DiagramToHyperTreeAdapter<TreeLayoutData, object> adapter = new DiagramToHyperTreeAdapter<TreeLayoutData, object>();
                adapter.Convert(diagramControl, graphSettings);

                HyperTree<TreeLayoutData, object> hyperTree = adapter.HyperTree;

                // From the global root containers, iterate the children
                List<Node<ContainerGraph<TreeLayoutData, object>, object>> rootNodes = hyperTree.Root.Children.ToList();
                // Collects the inner nodes of every laid-out container; IterateContainerLayout
                // appends nested containers' nodes before the parent's, so the list fills in
                // post-order.
                List<Node<TreeLayoutData, object>> visitedNodes = new List<Node<TreeLayoutData, object>>();
                foreach (Node<ContainerGraph<TreeLayoutData, object>, object> rootNode in rootNodes)
                {
                    // Each top-level container is laid out bottom-up: nested containers first,
                    // then its own graph, then the container shape is fitted to its children so
                    // its size is known when the level above is arranged.
                    this.IterateContainerLayout(rootNode, treeSettings, ref visitedNodes);
                }

                // Layout global root container
                this.Layout(hyperTree.Root.Data, treeSettings);
                // The root graph laid out just above holds the top-level items; their shapes are
                // moved here because IterateContainerLayout only repositions shapes inside
                // containers.
                List<Node<TreeLayoutData, object>> topLevelNodes = hyperTree.Root.Data.Graph.Nodes.ToList();
                topLevelNodes.ForEach(n => n.AssociatedShape.Position = n.BoundingRectangle.Position());
                visitedNodes.AddRange(hyperTree.Root.Data.Graph.Nodes);

                DiagramLayoutState finalState = new DiagramLayoutState();
                IEnumerable<Node<TreeLayoutData, object>> allVisitedNodes = visitedNodes;
                // ShapeStates is a Dictionary, so Add throws if the same shape occurs among the
                // visited nodes more than once; nodes without an associated shape get no entry.
                foreach (Node<TreeLayoutData, object> node in allVisitedNodes)
                {
                    if (node.AssociatedShape != null)
                    {
                        finalState.ShapeStates.Add(node.AssociatedShape, new ShapeLayoutState { Position = node.BoundingRectangle.Position() });
                    }
                }

                // This branch passes false for commit, with shapes already positioned directly
                // above; the flat branch below passes true.
                LayoutBase<TreeLayoutData, object>.EndLayout(
                    implementer,
                    LayoutType.Tree,
                    settings,
                    beginState,
                    finalState,
                    false,
                    treeSettings.AnimateTransitions);
            }
            else
            {
                // After layout, the final state reads each position from the node's bounding
                // rectangle, so the layout steps below work on nodes rather than shapes.
                Graph<TreeLayoutData, object> graph = new Graph<TreeLayoutData, object>(diagramControl, true, graphSettings);
                IEnumerable<Node<TreeLayoutData, object>> nodes = graph.Nodes;

                // Merging into one radial tree needs both settings; every other case, including
                // radial without merging, lays each component out as its own tree in the grid.
                if (treeSettings.TreeLayoutType == TreeLayoutType.RadialTree && treeSettings.KeepComponentsInOneRadialLayout)
                {
                    this.LayoutMergedRadially(graph, treeSettings);
                }
                else
                {
                    this.LayoutComponents(graph, treeSettings);
                }

                DiagramLayoutState finalState = new DiagramLayoutState();
                foreach (Node<TreeLayoutData, object> node in nodes)
                {
                    if (node.AssociatedShape != null)
                    {
                        finalState.ShapeStates.Add(node.AssociatedShape, new ShapeLayoutState { Position = node.BoundingRectangle.Position() });
                    }
                }

                LayoutBase<TreeLayoutData, object>.EndLayout(
                    implementer, 
                    LayoutType.Tree, 
                    settings, 
                    beginState, 
                    finalState, 
                    true, 
                    treeSettings.AnimateTransitions);
            }
        }

        /// <summary>
        /// Performs a local tree layout operation with given settings.
        /// </summary>
        /// <param name="containerGraph">The container graph.</param>
        /// <param name="settings">The tree settings for the layout.</param>
        /// <exception cref="System.ArgumentNullException">"Container graph should not be null", "containerGraph"</exception>
        /// <exception cref="System.InvalidOperationException">Could not find a root for the tree.</exception>
        public override void Layout(ContainerGraph<TreeLayoutData, object> containerGraph, object settings)
        {
            #region Contracts

            if (containerGraph == null)
            {
                throw new ArgumentNullException("containerGraph");
            }

            #endregion

            // Only the container's inner graph is arranged; a settings object that is not
            // TreeLayoutSettings reaches LayoutComponents as null.
            Graph<TreeLayoutData, object> graph = containerGraph.Graph;
            this.LayoutComponents(graph, settings as TreeLayoutSettings);
        }

        /// <summary>
        /// Making the component undirected lets the spanning tree follow edges in either direction,
        /// so every node reachable from root gets a consistent depth; the component stays
        /// undirected afterwards. Returns null for a missing or empty tree, otherwise a new
        /// directed graph built from the spanning tree.
        /// </summary>
        private Graph<TreeLayoutData, object> GetTree(Graph<TreeLayoutData, object> component, Node<TreeLayoutData, object> root)
        {
            // undirect to have consistent depths
            component.IsDirected = false;

            // returns the tree with the modified sources and sinks
            GraphBase<Node<TreeLayoutData, object>, Edge<TreeLayoutData, object>> tree = component.PrimsSpanningTree(root, true);
            if (tree == null || !tree.Nodes.Any())
            {
                return null;
            }

            Graph<TreeLayoutData, object> treeIsDirected = new Graph<TreeLayoutData, object>(tree);
            treeIsDirected.IsDirected = true;
            return treeIsDirected;
        }

        /// <summary>
        /// Root choice: the first node, in component order, whose shape is listed in Roots; failing
        /// that FindTreeRoot; failing both, InvalidOperationException. Example: Roots {A, C} with a
        /// component ordered B, C, A picks C.
        /// </summary>
        private Graph<TreeLayoutData, object> GetTree(
            Graph<TreeLayoutData, object> component, 
            TreeLayoutSettings parametrization,
            out Node<TreeLayoutData, object> root)
        {
            root = null;
            if (parametrization.Roots.Any())
            {
                if (component.Nodes.Any(n => parametrization.Roots.Contains(n.AssociatedShape)))
                {
                    root = component.Nodes.First(n => parametrization.Roots.Contains(n.AssociatedShape));
                }
            }

            if (root == null)
            {
                root = component.FindTreeRoot();
                if (root == null)
                {
                    throw new InvalidOperationException("NoRootFound");
                }
            }

            return this.GetTree(component, root);
        }

        private void LayoutComponents(Graph<TreeLayoutData, object> graph, TreeLayoutSettings parametrization)
        {
            // An empty graph is left untouched, so no grid pass runs.
            if (graph.Nodes.Count == 0)
            {
                return;
            }

            // Split yields the disconnected parts; each is laid out independently around its own
            // root.
            List<Graph<TreeLayoutData, object>> components = graph.Split().ToList();
            if (!components.Any())
            {
                return;
            }

            // One processor instance is reused for all components.
            TreeLayoutProcessor processor = new TreeLayoutProcessor(null);
            foreach (Graph<TreeLayoutData, object> component in components)
            {
                Node<TreeLayoutData, object> root;
                Graph<TreeLayoutData, object> tree = this.GetTree(component, parametrization, out root);
                processor.Layout(tree, root, parametrization);
            }

            // Components are placed widest first in rows. Example: grid width 500, total margin
            // (10,10), component margin (20,20), widths 300, 250, 100 with heights 50, 80, 40: the
            // first goes at (10,10), the second at (330,10), then the offset 600 reaches 500, so
            // the third starts a new row at (10,110), using the tallest height 80.
            this.GridLayoutComponents(components, parametrization.ComponentsGridWidth, parametrization.TotalMargin, parametrization.ComponentMargin);
        }

        /// <summary>
        /// Ties all components to one virtual root so a single radial tree is laid out instead of a
        /// grid of separate trees.
        /// </summary>
        private void LayoutMergedRadially(Graph<TreeLayoutData, object> graph, TreeLayoutSettings parametrization)
        {
            IEnumerable<Graph<TreeLayoutData, object>> components = graph.Split();
            // With a single component a virtual root would add nothing, so the ordinary
            // per-component path is used.
            if (components.Count() == 1)
            {
                // non-splittable graph, trivial case - only one radial tree
                this.LayoutComponents(graph, parametrization);
                return;
            }

            TreeLayoutProcessor processor = new TreeLayoutProcessor(null);
            // Virtual root, created with the same directedness as the graph.
            Node<TreeLayoutData, object> start = new Node<TreeLayoutData, object>(-101, graph.IsDirected);

            // All components are added to one big component. Each component has one root (as expected from the algorithm).
            // A virtual root is added to the root of each component to "tie" them together.
            foreach (Graph<TreeLayoutData, object> component in components)
            {
                // Same root selection as GetTree, repeated for each component.
                Node<TreeLayoutData, object> root = null;
                if (parametrization.Roots.Any())
                {
                    if (component.Nodes.Any(n => parametrization.Roots.Contains(n.AssociatedShape)))
                    {
                        root = component.Nodes.First(n => parametrization.Roots.Contains(n.AssociatedShape));
                    }
                }

                if (root == null)
                {
                    root = component.FindTreeRoot();
                    if (root == null)
                    {
                        throw new InvalidOperationException("NoRootFound");
                    }
                }

                // Linking the virtual node to each root adds edges to the original graph itself,
                // so afterwards the graph is one connected component.
                graph.AddLink(start, root);
            }

            // The spanning tree from the virtual node reaches every component, giving one tree
            // whose first level is the component roots; no grid pass follows because the
            // components now form a single layout.
            Graph<TreeLayoutData, object> treeFromVirtualRoot = this.GetTree(graph, start);
            processor.Layout(treeFromVirtualRoot, start, parametrization);
        }
    }
}
