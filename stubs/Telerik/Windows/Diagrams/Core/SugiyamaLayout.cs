// Part of the stand-in for the UI library's diagram: the layered layout: each connected part is laid out in layers by the layered processor, then the parts are placed in a grid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class SugiyamaLayout : LayoutBase<SugiyamaData, object>
    {
        public override void Layout(IGraph diagramControl, object settings)
        {
            SugiyamaSettings sugiyamaSettings = settings as SugiyamaSettings;
            if (settings != null && sugiyamaSettings == null)
            {
                throw new ArgumentException("NotSugiyamaSettings", "settings");
            }

            sugiyamaSettings = sugiyamaSettings ?? new SugiyamaSettings();
            DiagramLayoutState beginState = this.BeginLayout(diagramControl);
            var graphSettings = new GraphAnalysisSettings
            {
                IgnoreContainers = sugiyamaSettings.IgnoreContainers,
                IgnoreInvisible = sugiyamaSettings.IgnoreInvisible,
                LayoutContainerChildren = sugiyamaSettings.LayoutContainerChildren
            };
            var graph = new Graph<SugiyamaData, object>(diagramControl, true, graphSettings);
            List<Node<SugiyamaData, object>> nodes = graph.Nodes.ToList();
            List<Edge<SugiyamaData, object>> links = graph.Links.ToList();
            this.LayoutComponents(graph, sugiyamaSettings);

            var finalState = new DiagramLayoutState();
            foreach (Node<SugiyamaData, object> node in nodes.Where(n => n.AssociatedShape != null))
            {
                finalState.ShapeStates[node.AssociatedShape] = new ShapeLayoutState { Position = node.BoundingRectangle.Position() };
            }

            foreach (Edge<SugiyamaData, object> link in links.Where(l => l.Connection != null && l.Points != null))
            {
                finalState.ConnectionStates[link.Connection] = new ConnectionLayoutState { Points = link.Points };
            }

            EndLayout(diagramControl as IGraphInternal, LayoutType.Sugiyama, settings, beginState, finalState, true, sugiyamaSettings.AnimateTransitions);
        }

        public override void Layout(ContainerGraph<SugiyamaData, object> containerGraph, object settings)
        {
            if (containerGraph == null)
            {
                throw new ArgumentNullException("containerGraph");
            }

            this.LayoutComponents(containerGraph.Graph, settings as SugiyamaSettings ?? new SugiyamaSettings());
        }

        private void LayoutComponents(Graph<SugiyamaData, object> graph, SugiyamaSettings settings)
        {
            List<Graph<SugiyamaData, object>> components = graph.Split().ToList();
            foreach (Graph<SugiyamaData, object> component in components)
            {
                component.IsDirected = true;
                new SugiyamaProcessor().Layout(component, settings);
            }

            this.GridLayoutComponents(components, settings.ComponentsGridWidth, settings.TotalMargin, settings.ComponentMargin);
        }
    }
}
