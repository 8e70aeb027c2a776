/*
 * Computes a layered drawing of a directed graph by writing node bounding rectangles and link bend
 * points. Layout drives a fixed pipeline over the shared layers list, whose index is each node's
 * LayerId and whose list order follows each node's Data.Position. The pipeline layers nodes from
 * the longest path, pushes down nodes linked within one layer, and inserts virtual nodes so every
 * link spans adjacent layers. It then reorders and swaps nodes to cut crossings, nudges positions
 * toward neighbour medians and converts everything to coordinates. The Update*Positions methods
 * cache neighbour averages on SugiyamaData that the comparers and move helpers read, so they must
 * be refreshed after a layer changes. RemoveDummies turns each chain of virtual nodes back into
 * bend points on its original link before Layout deletes the virtual nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
	public class SugiyamaProcessor
	{
		/// <summary>
		/// Orders nodes by half their neighbour count in the adjacent layers (HistoryCount +
		/// FutureCount, integer division), largest first; for example counts 5 and 4 both give 2
		/// and compare equal. LayoutLayer uses this so better-connected nodes are moved before
		/// others.
		/// </summary>
		private class NodeOrderComparer : IComparer<Node<SugiyamaData, object>>
		{
			public int Compare(Node<SugiyamaData, object> n, Node<SugiyamaData, object> m)
			{
				int nMedian = (n.Data.HistoryCount + n.Data.FutureCount) / 2;
				int mMedian = (m.Data.HistoryCount + m.Data.FutureCount) / 2;
				if (Math.Abs(nMedian - mMedian) < double.Epsilon)
				{
					return 0;
				}
				if (nMedian < mMedian)
				{
					return 1;
				}
				return -1;
			}
		}

		/// <summary>
		/// Orders nodes ascending by GetMedianPosition and, on equal medians, puts the node with
		/// the larger Degree first. OptimizeCrossings uses this to reorder a layer by its
		/// neighbours' average positions.
		/// </summary>
		private class HistoryPositionComparer : IComparer<Node<SugiyamaData, object>>
		{
			public int Compare(Node<SugiyamaData, object> n, Node<SugiyamaData, object> m)
			{
				double nPos = GetMedianPosition(n);
				double mPos = GetMedianPosition(m);

				if (Math.Abs(nPos - mPos) < double.Epsilon)
				{
					if (n.Degree == m.Degree)
					{
						return 0;
					}
					if (n.Degree < m.Degree)
					{
						return 1;
					}
					return -1;
				}
				// Only the sign of the scaled difference is used, so the factor does not change
				// the ordering; for example medians 1.5 and 2 give 500, so n sorts first.
				double comparisonScore = (mPos - nPos) * 1000;
				if (comparisonScore > 0)
				{
					return -1;
				}
				if (comparisonScore < 0)
				{
					return 1;
				}
				return 0;
			}
		}

		private Graph<SugiyamaData, object> graph;
		private SugiyamaSettings settings;
		/// <summary>
		/// One list per layer, indexed by LayerId; a layer's list order is the order that
		/// Data.Position numbers along the layer.
		/// </summary>
		private List<List<Node<SugiyamaData, object>>> layers;
		/// <summary>
		/// For each link that was split, the virtual nodes inserted along it, in insertion order;
		/// filled by MapVirtualNode.
		/// </summary>
		private Dictionary<Edge<SugiyamaData, object>, List<Node<SugiyamaData, object>>> linkToNodeMap;
		/// <summary>
		/// Reverse of linkToNodeMap: each virtual node to the link it was inserted into.
		/// </summary>
		private Dictionary<Node<SugiyamaData, object>, Edge<SugiyamaData, object>> nodeToLinkMap;

		/// <summary>
		/// Runs the whole pipeline, and the order of calls matters because each step reads the
		/// layer assignment, positions or neighbour caches written by the steps before it. The
		/// graph is changed in place: virtual nodes and extra links are added during the run, and
		/// the virtual nodes are removed at the end.
		/// </summary>
		public void Layout(Graph<SugiyamaData, object> graph, SugiyamaSettings layoutSettings)
		{
			this.graph = graph;
			this.layers = new List<List<Node<SugiyamaData, object>>>();
			settings = layoutSettings;
			// The longest path fixes the initial number of layers; when no path is found the
			// method returns and no node is moved.
			GraphPath<Node<SugiyamaData, object>, Edge<SugiyamaData, object>> longestPath = PathFinder<SugiyamaData, object>.FindLongestPath(graph);

			if (longestPath == null)
			{
				return;
			}

			longestPath.Nodes.ForEach(node =>
			{
				layers.Add(new List<Node<SugiyamaData, object>>());
			});

			// Each node of the longest path gets its own layer, in path order, with the graph's
			// matching node found by reference equality.
			for (int i = 0; i < longestPath.Nodes.Count; i++)
			{
				Node<SugiyamaData, object> n = this.graph.Nodes.FirstOrDefault(node => node == longestPath.Nodes[i]);
				if (n != null)
				{
					n.Data.LayerId = i;
					layers[i].Add(n);
				}
			}

			// From every path node, in path order, AddChildren recursively places still unassigned
			// neighbours one layer below (successors) or one layer above (predecessors).
			longestPath.Nodes.Select(node => graph.Nodes.FirstOrDefault(n => (n == node))).ToList().ForEach(AddChildren);

			// Layering can leave a link with both ends in one layer; this pushes such sinks down
			// until none remain.
			CheckConnectedNodesOnSameLayer();

			// Initial positions are the list indices, which InsertDummies uses to place virtual
			// nodes.
			foreach (List<Node<SugiyamaData, object>> layer in layers)
			{
				for (int i = 0; i < layer.Count; i++)
				{
					layer[i].Data.Position = i;
				}
			}

			// Virtual nodes must exist before the crossing steps, because crossings are only
			// counted between adjacent layers. RemoveDummies must run after MoveThingsAround so it
			// can read their final centers.
			InsertDummies();
			OptimizeCrossings();
			HandlePathologies();
			SpreadNodes();
			MoveThingsAround();
			RemoveDummies();
			// Bend points of links flagged IsReversed are put in reverse order before SetPoints is
			// applied.
			foreach (Edge<SugiyamaData, object> link in graph.Links)
			{
				if (link == null)
				{
					continue;
				}
				IList<Point> points = link.Points;
				if (points != null)
				{
					IList<Point> realPoints = points;
					if (link.IsReversed)
					{
						realPoints = realPoints.Reverse().ToList();
					}
					link.SetPoints(realPoints);
				}
			}
			// Virtual nodes are collected into a separate list first and then removed one at a
			// time, so removal does not happen while graph.Nodes is being enumerated.
			List<Node<SugiyamaData, object>> nodes = this.graph.Nodes.Where(n => n.Data.IsVirtual).ToList();
			while (nodes.Any())
			{
				Node<SugiyamaData, object> node = nodes[0];
				nodes.RemoveAt(0);
				this.graph.RemoveNode(node);
			}
		}

		/// <summary>
		/// Combines the cached neighbour averages: the mean of HistoryPosition and FuturePosition
		/// when both sides have neighbours, otherwise the side that has them, or 0 for an isolated
		/// node; for example history 2 and future 4 give 3.
		/// </summary>
		private static double GetMedianPosition(Node<SugiyamaData, object> node)
		{
			int historyCount = node.Data.HistoryCount;
			int futureCount = node.Data.FutureCount;
			double historyPos = node.Data.HistoryPosition;
			double futurePos = node.Data.FuturePosition;
			if (historyCount > 0 && futureCount > 0)
			{
				return (historyPos + futurePos) / 2;
			}
			if (historyCount > 0)
			{
				return historyPos;
			}
			if (futureCount > 0)
			{
				return futurePos;
			}
			return 0;
		}

		/// <summary>
		/// Tries to move node half a unit to the right and returns whether it moved. It moves
		/// freely when it is last in the layer or its right neighbour is more than one unit away.
		/// Otherwise a neighbour with at least the same half connection count blocks it, and a less
		/// connected neighbour is first pushed right recursively. The neighbour is found by list
		/// index, so list order must match positions. Example: a node at 2 with its neighbour at
		/// 3.5 has room and goes to 2.5.
		/// </summary>
		private static bool MoveNodeToTheRight(Node<SugiyamaData, object> node, IList<Node<SugiyamaData, object>> layer)
		{
			SugiyamaData nodeData = node.Data;
			int avgMedian = (nodeData.HistoryCount + nodeData.FutureCount) / 2;
			int nodeIndex = layer.IndexOf(node);

			if (nodeIndex == layer.Count - 1)
			{
				nodeData.Position += .5;
				return true;
			}

			Node<SugiyamaData, object> rightNeighbor = layer[nodeIndex + 1];
			SugiyamaData rightData = rightNeighbor.Data;
			int rightMedian = (rightData.HistoryCount + rightData.FutureCount) / 2;

			if (rightData.Position > nodeData.Position + 1)
			{
				nodeData.Position += .5;
				return true;
			}

			// Equal or greater connectivity wins, so a tie never pushes the neighbour.
			if (rightMedian > avgMedian || Math.Abs(rightMedian - avgMedian) < double.Epsilon)
			{
				return false;
			}

			if (MoveNodeToTheRight(rightNeighbor, layer))
			{
				nodeData.Position += .5;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirror of MoveNodeToTheRight toward lower positions; here rightNeighbor holds the node
		/// at the previous index. The first node of a layer can always move, even below 0, and
		/// SpreadNodes later shifts such values back.
		/// </summary>
		private static bool MoveLeft(Node<SugiyamaData, object> node, IList<Node<SugiyamaData, object>> layer)
		{
			SugiyamaData nodeData = node.Data;
			int avgMedian = (nodeData.HistoryCount + nodeData.FutureCount) / 2;
			int nodeIndex = layer.IndexOf(node);

			if (nodeIndex == 0)
			{
				nodeData.Position -= .5;
				return true;
			}

			Node<SugiyamaData, object> rightNeighbor = layer[nodeIndex - 1];
			SugiyamaData rightData = rightNeighbor.Data;
			int rightMedian = (rightData.HistoryCount + rightData.FutureCount) / 2;

			if (rightData.Position < nodeData.Position - 1)
			{
				nodeData.Position -= .5;
				return true;
			}

			if (rightMedian > avgMedian || Math.Abs(rightMedian - avgMedian) < double.Epsilon)
			{
				return false;
			}

			if (MoveLeft(rightNeighbor, layer))
			{
				nodeData.Position -= .5;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Turns layer indices and positions into bounding rectangles. Layers follow one another
		/// along X when Orientation is Vertical and along Y otherwise. Each band is as wide as its
		/// largest node plus VerticalDistance, and nodes are centered in their band, while
		/// Data.Position sets the coordinate along the layer.
		/// </summary>
		private void MoveThingsAround()
		{
			double startingCoordinates = settings.Orientation == Orientation.Vertical ? settings.ShapeMargin.Width : settings.ShapeMargin.Height;

			Dictionary<int, double> gridWidths = new Dictionary<int, double>();
			Dictionary<int, double> columns = null;
			if (!settings.IgnoreNodeSize)
			{
				// With real node sizes, positions are mapped through per-cell widths so large
				// nodes get more room; gridWidths stays empty when sizes are ignored.
				columns = GetColumns(out gridWidths);
			}

			foreach (List<Node<SugiyamaData, object>> layer in layers)
			{
				// Extent of the largest node across the band; double.MinValue is appended so Max
				// does not throw on an empty layer.
				double maxNodeWidth = settings.Orientation != Orientation.Vertical ? layer.Select(node => node.BoundingRectangle.Height).Concat(new double[] { double.MinValue }).Max() : layer.Select(node => node.BoundingRectangle.Width).Concat(new double[] { double.MinValue }).Max();

				// previousNodeEdge is the far edge of the previous node in this layer, starting at
				// the margin; minimalHeight is the running coordinate along the layer.
				double previousNodePosition = 0.0;
				double minimalHeight = settings.ShapeMargin.Height;
				double previousNodeEdge = minimalHeight;
				foreach (Node<SugiyamaData, object> node in layer)
				{
					Rect nodeRect = node.BoundingRectangle;
					if (settings.IgnoreNodeSize)
					{
						if (node.Data != null)
						{
							double currentPosition = node.Data.Position;
							// Spacing is linear in position: each unit is HorizontalDistance in
							// Vertical orientation and VerticalDistance otherwise. Example: margin
							// 10, spacing 50 and positions 0, 1 and 2.5 put nodes at 10, 60 and
							// 135.
							minimalHeight += (currentPosition - previousNodePosition) * (settings.Orientation != Orientation.Vertical ? settings.VerticalDistance : settings.HorizontalDistance);
							if (settings.Orientation == Orientation.Vertical)
							{
								// The offset is the target minus the current coordinate, so the
								// node's corner lands at the computed point.
								nodeRect.Offset(startingCoordinates + (maxNodeWidth / 2 - nodeRect.Width / 2) - nodeRect.X, minimalHeight - nodeRect.Y);
								previousNodePosition = currentPosition;
							}
							else
							{
								nodeRect.Offset(minimalHeight - nodeRect.X, startingCoordinates + (maxNodeWidth / 2 - nodeRect.Height / 2) - nodeRect.Y);
								previousNodePosition = currentPosition;
							}
						}
					}
					else if (node.Data != null)
					{
						// The integer part of the position picks a column whose start comes from
						// GetColumns; the fractional part is scaled by that column's width, which
						// defaults to HorizontalDistance.
						int gridNumber = (int)Math.Floor(node.Data.Position);
						double horizontalSpace = settings.HorizontalDistance;
						if (gridWidths.ContainsKey(gridNumber))
						{
							horizontalSpace = gridWidths[gridNumber];
						}
						if (columns != null)
						{
							minimalHeight = columns[gridNumber];
						}
						if (settings.Orientation == Orientation.Vertical)
						{
							nodeRect.X = startingCoordinates + maxNodeWidth / 2 - nodeRect.Width / 2;

							// The node is centered on the computed point; for example column start
							// 40, width 50, position 1.5 and height 20 give 40 - 10 + 25 = 55.
							nodeRect.Y = minimalHeight - nodeRect.Height / 2 + horizontalSpace * (node.Data.Position - gridNumber);
							// Keeps nodes in order without overlap: a node starting within a
							// quarter HorizontalDistance of the previous node's far edge is placed
							// half a HorizontalDistance past it. Example: previous bottom 100,
							// distance 40 and computed 105 becomes 120.
							if (nodeRect.Y < previousNodeEdge + settings.HorizontalDistance / 4)
							{
								nodeRect.Y = previousNodeEdge + settings.HorizontalDistance / 2;
							}
							previousNodeEdge = nodeRect.Bottom;
						}
						else
						{

							nodeRect.Y = startingCoordinates + maxNodeWidth / 2 - nodeRect.Height / 2;

							nodeRect.X = minimalHeight - nodeRect.Width / 2 + horizontalSpace * (node.Data.Position - gridNumber);
							if (nodeRect.X < previousNodeEdge + (settings.HorizontalDistance / 4))
							{
								nodeRect.X = previousNodeEdge + settings.HorizontalDistance / 2;
							}
							previousNodeEdge = nodeRect.Right;
						}
					}
					// The adjusted rectangle is written back to the node.
					node.BoundingRectangle = nodeRect;
				}
				// The next layer's band starts after this one's largest node plus
				// VerticalDistance.
				startingCoordinates += settings.VerticalDistance + maxNodeWidth;
			}
		}

		/// <summary>
		/// Computes how much room each integer cell of position needs and returns the running start
		/// coordinate of each cell; gridWidths receives the widened cells. min and max span the
		/// cells used by any layer so far.
		/// </summary>
		private Dictionary<int, double> GetColumns(out Dictionary<int, double> gridWidths)
		{
			int min = int.MaxValue;
			int max = int.MinValue;
			gridWidths = new Dictionary<int, double>();
			foreach (List<Node<SugiyamaData, object>> layer in layers)
			{
				Dictionary<int, double> middlePoints = new Dictionary<int, double>();
				Dictionary<int, double> leftPoints = new Dictionary<int, double>();
				Dictionary<int, double> rightPoints = new Dictionary<int, double>();
				foreach (Node<SugiyamaData, object> node in layer)
				{
					double width = settings.Orientation != Orientation.Vertical ? node.BoundingRectangle.Width : node.BoundingRectangle.Height;
					if (node.Data == null)
					{
						continue;
					}
					double position = node.Data.Position;
					int intPos = (int)Math.Floor(position);
					if (intPos < min)
					{
						min = intPos;
					}
					if (intPos > max)
					{
						max = intPos;
					}


					// With position p in cell k, leftPoint is how far the node's half extent
					// reaches past line k+1 and rightPoint past line k, negative when it falls
					// short. w is HorizontalDistance minus those shortfalls, which equals the
					// node's size when it fits inside the cell. Example: distance 40, size 60 and
					// position 3.0 give leftPoint -10, rightPoint 30 and w 30.
					double leftPoint = width / 2 - settings.HorizontalDistance * (1 - position + intPos);
					double rightPoint = width / 2 - settings.HorizontalDistance * (position - intPos);
					double w = settings.HorizontalDistance;
					if (leftPoint < 0)
					{
						w += leftPoint;
					}
					if (rightPoint < 0)
					{
						w += rightPoint;
					}
					// Values are keyed by cell, so a later node in the same layer and cell
					// replaces an earlier one.
					middlePoints[intPos] = rightPoint;
					rightPoints[intPos] = leftPoint;
					leftPoints[intPos] = w;
				}
				// A cell's need is its own node's w, plus the overhang from the cells on both
				// sides, plus half a HorizontalDistance. Only needs above HorizontalDistance are
				// recorded, keeping the largest over all layers. Continuing the example with only
				// that node, cell 3 needs 30 + 20 = 50.
				for (int i = min; i <= max; i++)
				{
					double leftNode = 0;
					if (rightPoints.ContainsKey(i - 1))
					{
						leftNode = rightPoints[i - 1];
					}
					double rightNode = 0;
					if (middlePoints.ContainsKey(i + 1))
					{
						rightNode = middlePoints[i + 1];
					}
					double middleNode = 0;
					if (leftPoints.ContainsKey(i))
					{
						middleNode = leftPoints[i];
					}
					middleNode += leftNode + rightNode + settings.HorizontalDistance / 2;
					if (middleNode <= settings.HorizontalDistance)
					{
						continue;
					}
					if (!gridWidths.ContainsKey(i))
					{
						gridWidths[i] = middleNode;
					}
					else
					{
						double dictValue = gridWidths[i];
						if (middleNode > dictValue)
						{
							gridWidths[i] = middleNode;
						}
					}
				}
			}
			// Columns start at 0 and each adds its recorded width or HorizontalDistance; with min
			// 0, max 2, distance 40 and only cell 1 widened to 50, the starts are 0, 40 and 90.
			Dictionary<int, double> columns = new Dictionary<int, double>();
			double value = 0;
			for (int i = min; i <= max; i++)
			{
				columns[i] = value;
				value += !gridWidths.ContainsKey(i) ? settings.HorizontalDistance : gridWidths[i];
			}
			return columns;
		}

		/// <summary>
		/// Two rounds of an upward sweep followed by a downward sweep nudge nodes toward their
		/// neighbours' medians in half-unit steps. Afterwards all positions are shifted so the
		/// smallest is 0 when any went negative; double.MaxValue makes an empty set leave positions
		/// alone.
		/// </summary>
		private void SpreadNodes()
		{
			for (int i = 0; i < 2; i++)
			{
				for (int l = layers.Count - 1; l >= 1; l--)
				{
					LayoutLayer(l, false);
				}
				for (int l = 0; l < layers.Count - 1; l++)
				{
					LayoutLayer(l);
				}
			}
			double minPos = layers.SelectMany(layer => layer, (layer, node) => node.Data).Select(nodeData => nodeData.Position).Concat(new double[] { double.MaxValue }).Min();
			if (minPos < 0)
			{
				foreach (SugiyamaData nodeData in layers.SelectMany(layer => layer, (layer, node) => node.Data))
				{
					nodeData.Position -= minPos;
				}
			}
		}

		/// <summary>
		/// Adjusts the neighbouring layer, above when movingDownwards is false and below otherwise,
		/// not layerIndex itself. Nodes are taken in NodeOrderComparer order from a sorted copy,
		/// while moves act on the real layer, whose list order stays unchanged. A node within a
		/// quarter unit of its median stays put; otherwise it steps by half units until it reaches
		/// or passes the median or is blocked, so from 1 toward 2.2 it goes 1.5, 2.0, 2.5.
		/// </summary>
		private void LayoutLayer(int layerIndex, bool movingDownwards = true)
		{
			int adjacentLayerIndex = !movingDownwards ? layerIndex - 1 : layerIndex + 1;

			List<Node<SugiyamaData, object>> adjacentLayer = layers[adjacentLayerIndex];
			List<Node<SugiyamaData, object>> layer = new List<Node<SugiyamaData, object>>(adjacentLayer);
			layer.Sort(new NodeOrderComparer());
			foreach (Node<SugiyamaData, object> node in layer)
			{
				SugiyamaData nodeData = node.Data;
				double nodePosition = nodeData.Position;
				double median = GetMedianPosition(node);
				if (Math.Abs(nodePosition - median) < double.Epsilon || Math.Abs(nodePosition - median) < .25)
				{
					continue;
				}
				if (nodePosition < median)
				{
					while (nodePosition < median)
					{
						if (!MoveNodeToTheRight(node, adjacentLayer))
						{
							break;
						}
						nodePosition = nodeData.Position;
					}
				}
				else
				{
					while (nodePosition > median)
					{
						if (!MoveLeft(node, adjacentLayer))
						{
							break;
						}
						nodePosition = nodeData.Position;
					}
				}
			}
			// The layers on both sides of the adjusted one get their cached averages refreshed
			// toward it.
			if (adjacentLayerIndex > 0)
			{
				UpdateFuturePositions(adjacentLayerIndex - 1);
			}
			if (adjacentLayerIndex < layers.Count - 1)
			{
				UpdateHistoryPositions(adjacentLayerIndex + 1);
			}
		}

		/// <summary>
		/// Exchanges two adjacent nodes in list order and their positions, keeping the two
		/// consistent; calling it twice restores the layer.
		/// </summary>
		private void SwapPairs(int layerIndex, int n)
		{
			List<Node<SugiyamaData, object>> layer = layers[layerIndex];
			Node<SugiyamaData, object> l = layer[n];
			Node<SugiyamaData, object> r = layer[n + 1];
			SugiyamaData leftData = l.Data;
			SugiyamaData rightData = r.Data;
			double leftPosition = leftData.Position;
			double rightPosition = rightData.Position;
			layer[n] = r;
			layer[n + 1] = l;
			leftData.Position = rightPosition;
			rightData.Position = leftPosition;
		}

		/// <summary>
		/// Runs five sweeps of adjacent-pair swaps: i takes 1 to 5, giving downward, upward,
		/// upward, downward and downward passes. On passes 1 and 5 a swap is kept only when it
		/// strictly lowers crossings; on the others it is also kept when the count is unchanged.
		/// Crossings with the layer already visited in the sweep direction count double.
		/// </summary>
		private void HandlePathologies()
		{
			int i = 0;
			while (i++ < 5)
			{
				bool movingDownwards = i % 4 <= 1;
				bool forgiving = i % 4 == 1;
				int l = movingDownwards ? 0 : layers.Count - 1;
				while (movingDownwards ? l <= layers.Count - 1 : l >= 0)
				{
					List<Node<SugiyamaData, object>> layer = layers[l];
					bool changed = false;
					bool calculateCrossings = true;
					int leastCrossings = 0;
					for (int n = 0; n < layer.Count - 1; n++)
					{
						int topCrossings = 0;
						int bottomCrossings = 0;
						int crossings;
						// After a reverted swap the layer is back in the order measured before, so
						// the stored count is reused instead of counting again.
						if (calculateCrossings)
						{
							if (l != 0)
							{
								topCrossings = CountLinksCrossingBetweenTwoLayers(l - 1, l);
							}
							if (l != layers.Count - 1)
							{
								bottomCrossings = CountLinksCrossingBetweenTwoLayers(l, l + 1);
							}
							if (movingDownwards)
							{
								topCrossings *= 2;
							}
							else bottomCrossings *= 2;
							crossings = topCrossings + bottomCrossings;
						}
						else
						{
							crossings = leastCrossings;
						}
						// A layer with no crossings to either neighbour is left alone.
						if (crossings == 0)
						{
							break;
						}
						SwapPairs(l, n);
						topCrossings = 0;
						if (l != 0)
						{
							topCrossings = CountLinksCrossingBetweenTwoLayers(l - 1, l);
						}
						bottomCrossings = 0;
						if (l != layers.Count - 1)
						{
							bottomCrossings = CountLinksCrossingBetweenTwoLayers(l, l + 1);
						}
						if (movingDownwards)
						{
							topCrossings *= 2;
						}
						else bottomCrossings *= 2;
						int newCrossings = topCrossings + bottomCrossings;
						bool leaveAlone = !forgiving ? newCrossings > crossings : newCrossings >= crossings;
						if (leaveAlone)
						{
							SwapPairs(l, n);
							leastCrossings = crossings;
							calculateCrossings = false;
						}
						else
						{
							changed = true;
							calculateCrossings = true;
						}
					}
					// Reordering changes the averages seen by both neighbouring layers, so their
					// caches are refreshed.
					if (changed)
					{
						if (l != layers.Count - 1)
						{
							UpdateHistoryPositions(l + 1);
						}
						if (l != 0)
						{
							UpdateFuturePositions(l - 1);
						}
					}
					l = movingDownwards ? l + 1 : l - 1;
				}
			}
		}

		/// <summary>
		/// Places neighbours of node that still have LayerId -1. Successors go one layer below,
		/// adding a layer when node is in the last one; predecessors go one layer above, or into
		/// layer 0 when node is already there. Setting LayerId at once keeps a node from being
		/// placed twice, and the newly placed nodes are then processed recursively.
		/// </summary>
		private void AddChildren(Node<SugiyamaData, object> node)
		{
			List<Node<SugiyamaData, object>> addedNodes = new List<Node<SugiyamaData, object>>();

			foreach (Edge<SugiyamaData, object> exitingLink in node.Outgoing)
			{
				Node<SugiyamaData, object> child = exitingLink.Sink;
				SugiyamaData childData = child.Data;
				int nodeLayerId = node.Data.LayerId;
				int childLayerId = childData.LayerId;

				if (childLayerId == -1 && nodeLayerId < layers.Count - 1)
				{
					childData.LayerId = nodeLayerId + 1;
					layers[nodeLayerId + 1].Add(child);
					if (!addedNodes.Contains(child))
					{
						addedNodes.Add(child);
					}
				}
				else if (childLayerId == -1)
				{
					layers.Add(new List<Node<SugiyamaData, object>>());
					childData.LayerId = nodeLayerId + 1;
					layers[nodeLayerId + 1].Add(child);
					if (!addedNodes.Contains(child))
					{
						addedNodes.Add(child);
					}
				}
			}

			foreach (Edge<SugiyamaData, object> entingLink in node.Incoming)
			{
				Node<SugiyamaData, object> child = entingLink.Source;
				SugiyamaData childData = child.Data;
				int nodeLayerId = node.Data.LayerId;
				int childLayerId = childData.LayerId;
				if (childLayerId == -1 && nodeLayerId > 0)
				{
					childData.LayerId = nodeLayerId - 1;
					layers[nodeLayerId - 1].Add(child);
					if (!addedNodes.Contains(child))
					{
						addedNodes.Add(child);
					}
				}
				else if (childLayerId == -1)
				{
					// A predecessor of a layer 0 node shares its layer;
					// CheckConnectedNodesOnSameLayer later pushes node, the sink, down.
					childData.LayerId = 0;
					layers[0].Add(child);
					if (!addedNodes.Contains(child))
					{
						addedNodes.Add(child);
					}
				}
			}

			foreach (Node<SugiyamaData, object> n in addedNodes)
			{
				AddChildren(n);
			}
		}

		/// <summary>
		/// Counts crossing pairs among links joining the two layers, using HashtableDictionary as a
		/// set of each layer's nodes. OutgoingLink records which end lies in the first layer, so
		/// every link can be read from its upper node to its lower node. Two links cross when their
		/// ends are in opposite orders, making the product of position differences negative; links
		/// sharing an end give zero and are not counted. Each pair is seen twice, hence the
		/// halving.
		/// </summary>
		private int CountLinksCrossingBetweenTwoLayers(int layerIndex1, int layerIndex2)
		{
			int crossCount = 0;
			HashtableDictionary layer1Nodes = new HashtableDictionary();
			HashtableDictionary layer2Nodes = new HashtableDictionary();
			foreach (Node<SugiyamaData, object> node in layers[layerIndex1])
			{
				layer1Nodes[node] = null;
			}
			foreach (Node<SugiyamaData, object> node in layers[layerIndex2])
			{
				layer2Nodes[node] = null;
			}
			List<Edge<SugiyamaData, object>> interestingLinks = new List<Edge<SugiyamaData, object>>();
			List<Edge<SugiyamaData, object>> allLinks = new List<Edge<SugiyamaData, object>>();
			foreach (Node<SugiyamaData, object> node in layer1Nodes.Keys)
			{
				allLinks.AddRange(node.Incoming);
				allLinks.AddRange(node.Outgoing);
			}
			foreach (Edge<SugiyamaData, object> link in allLinks)
			{
				if (layer1Nodes.ContainsKey(link.Source) && layer2Nodes.ContainsKey(link.Sink))
				{
					link.OutgoingLink = true;
					interestingLinks.Add(link);
				}
				else if (layer2Nodes.ContainsKey(link.Source) && layer1Nodes.ContainsKey(link.Sink))
				{
					link.OutgoingLink = false;
					interestingLinks.Add(link);
				}
			}

			foreach (Edge<SugiyamaData, object> link1 in interestingLinks)
			{
				foreach (Edge<SugiyamaData, object> link2 in interestingLinks.Where(link2 => link1 != link2))
				{
					Node<SugiyamaData, object> upperNode1;
					Node<SugiyamaData, object> lowerNode1;
					if (link1.OutgoingLink)
					{
						upperNode1 = link1.Source;
						lowerNode1 = link1.Sink;
					}
					else
					{
						upperNode1 = link1.Sink;
						lowerNode1 = link1.Source;
					}
					Node<SugiyamaData, object> upperNode2;
					Node<SugiyamaData, object> lowerNode2;
					if (link2.OutgoingLink)
					{
						upperNode2 = link2.Source;
						lowerNode2 = link2.Sink;
					}
					else
					{
						upperNode2 = link2.Sink;
						lowerNode2 = link2.Source;
					}
					if ((upperNode1.Data.Position - upperNode2.Data.Position) * (lowerNode1.Data.Position - lowerNode2.Data.Position) < 0)
					{
						crossCount++;
					}
				}
			}
			return crossCount / 2;
		}

		/// <summary>
		/// Records the virtual node in both maps; several virtual nodes of one link go into the
		/// same list.
		/// </summary>
		private void MapVirtualNode(Node<SugiyamaData, object> node, Edge<SugiyamaData, object> edge)
		{
			this.nodeToLinkMap[node] = edge;
			if (!this.linkToNodeMap.ContainsKey(edge))
			{
				this.linkToNodeMap[edge] = new List<Node<SugiyamaData, object>>();
			}
			this.linkToNodeMap[edge].Add(node);
		}

		/// <summary>
		/// Splits every link that spans more than one layer into a chain through one virtual node
		/// per intermediate layer. It iterates a copy of graph.Links because links are added inside
		/// the loop.
		/// </summary>
		private void InsertDummies()
		{
			linkToNodeMap = new Dictionary<Edge<SugiyamaData, object>, List<Node<SugiyamaData, object>>>();
			nodeToLinkMap = new Dictionary<Node<SugiyamaData, object>, Edge<SugiyamaData, object>>();
			List<Edge<SugiyamaData, object>> allLinks = new List<Edge<SugiyamaData, object>>(graph.Links);
			foreach (Edge<SugiyamaData, object> link in allLinks)
			{
				Node<SugiyamaData, object> source = link.Source;
				Node<SugiyamaData, object> sink = link.Sink;
				int sourceLayer = source.Data.LayerId;
				int sinkLayer = sink.Data.LayerId;
				double sourcePosition = source.Data.Position;
				double sinkPosition = sink.Data.Position;
				// step is the position change per layer between the link's ends; for example
				// source position 0 and sink position 3, three layers apart, give 1.
				double step = (sinkPosition - sourcePosition) / Math.Abs(sinkLayer - sourceLayer);
				if (sourceLayer - sinkLayer > 1)
				{
					// For a link pointing to a lower layer index, virtual nodes are created from
					// the layer next to the source toward the sink, at position (i - sinkLayer) *
					// step + sourcePosition, capped at the layer size.
					for (int i = sourceLayer - 1; i > sinkLayer; i--)
					{
						Node<SugiyamaData, object> virtualNode = new Node<SugiyamaData, object> { BoundingRectangle = source.BoundingRectangle };
						if (!settings.IgnoreNodeSize)
						{
							// With real sizes the virtual node gets a rectangle one hundredth the
							// size of the source's, at the source's position, so it takes little
							// room in GetColumns.
							virtualNode.BoundingRectangle = new Rect(source.BoundingRectangle.Position(), new Size(source.BoundingRectangle.Width / 100, source.BoundingRectangle.Height / 100));
						}
						List<Node<SugiyamaData, object>> virtualLayer = layers[i];
						double position = Math.Min((i - sinkLayer) * step + sourcePosition, virtualLayer.Count);
						// When both ends are last in their layers the virtual node goes last, and
						// when both are first it goes first.
						if (sourcePosition >= layers[sourceLayer].Count - 1 && sinkPosition >= layers[sinkLayer].Count - 1)
						{
							position = virtualLayer.Count;
						}
						else if (sourcePosition == 0 && sinkPosition == 0)
						{
							position = 0;
						}
						virtualNode.Data = new SugiyamaData
						{
							LayerId = i,
							Position = position,
							IsVirtual = true

						};
						// The cast truncates the position to an insertion index, and every node
						// after it moves one unit along so that positions still follow list order.
						virtualLayer.Insert((int)position, virtualNode);
						for (int j = (int)position + 1; j < virtualLayer.Count; j++)
						{
							virtualLayer[j].Data.Position += 1;
						}
						// A new link runs from the link's current source to the virtual node, and
						// the original link now starts at the virtual node, so after the loop it
						// runs from the last virtual node to its sink.
						Edge<SugiyamaData, object> extraLink = new Edge<SugiyamaData, object>
						{
							NumberOfVirtualNodes = 0,
							Source = link.Source,
							Sink = virtualNode
						};
						link.Source = virtualNode;
						graph.AddNode(virtualNode);
						graph.AddLink(extraLink);
						// Id becomes the node's index in graph.Nodes right after it is added.
						virtualNode.Id = graph.Nodes.Count - 1;
						MapVirtualNode(virtualNode, link);
					}
					// RemoveDummies walks back this many virtual nodes.
					link.NumberOfVirtualNodes = sourceLayer - sinkLayer - 1;
				}
				if (sourceLayer - sinkLayer < -1)
				{
					// For a link pointing to a higher layer index, positions interpolate linearly
					// from the source, capped at the layer size; source 0 and sink 3, three layers
					// down, give 1 and 2. This branch keeps the source's full-size rectangle.
					for (int i = sourceLayer + 1; i < sinkLayer; i++)
					{
						Node<SugiyamaData, object> virtualNode = new Node<SugiyamaData, object> { BoundingRectangle = source.BoundingRectangle };
						List<Node<SugiyamaData, object>> virtualLayer = layers[i];
						double position = (i - sourceLayer) * step + sourcePosition;
						if (position > virtualLayer.Count)
						{
							position = virtualLayer.Count;
						}
						if (sourcePosition >= layers[sourceLayer].Count - 1 && sinkPosition >= layers[sinkLayer].Count - 1)
						{
							position = virtualLayer.Count;
						}
						else if (sourcePosition == 0 && sinkPosition == 0)
						{
							position = 0;
						}
						virtualNode.Data = new SugiyamaData
						{
							LayerId = i,
							FuturePosition = 0,
							HistoryCount = 0,
							FutureCount = 0,
							Position = position,
							IsVirtual = true
						};
						virtualLayer.Insert((int)position, virtualNode);
						for (int j = (int)position + 1; j < virtualLayer.Count; j++)
						{
							Node<SugiyamaData, object> node = virtualLayer[j];
							SugiyamaData nodeData = node.Data;
							nodeData.Position += 1;
						}
						Edge<SugiyamaData, object> extraLink = new Edge<SugiyamaData, object>
						{
							NumberOfVirtualNodes = 0,
							Source = link.Source,
							Sink = virtualNode
						};
						link.Source = virtualNode;
						graph.AddNode(virtualNode);
						graph.AddLink(extraLink);
						virtualNode.Id = graph.Nodes.Count - 1;
						MapVirtualNode(virtualNode, link);
					}
					link.NumberOfVirtualNodes = sinkLayer - sourceLayer - 1;
				}
			}
		}

		/// <summary>
		/// Folds each chain back into its original link. Starting at the link's current source, it
		/// steps back NumberOfVirtualNodes times through Incoming[0], the link InsertDummies made
		/// into each virtual node. Each center is inserted at the front so points run from source
		/// to sink, and the original source is then restored. The extra links and virtual nodes
		/// stay in the graph until Layout deletes the virtual nodes.
		/// </summary>
		private void RemoveDummies()
		{
			foreach (Edge<SugiyamaData, object> link in graph.Links)
			{
				if (link.NumberOfVirtualNodes == 0)
				{
					continue;
				}
				List<Point> points = new List<Point>();
				Edge<SugiyamaData, object> linkTemp = link;
				for (int i = 0; i < link.NumberOfVirtualNodes; i++)
				{
					Node<SugiyamaData, object> node = linkTemp.Source;
					Edge<SugiyamaData, object> parentLink = node.Incoming[0];
					points.Insert(0, node.BoundingRectangle.Center());
					linkTemp = parentLink;
				}
				link.Source = linkTemp.Source;
				link.NumberOfVirtualNodes = 0;
				link.Points = points;
			}
		}

		/// <summary>
		/// Repeats upward then downward reordering sweeps for at most four rounds, stopping early
		/// after a round in which no layer changed order.
		/// </summary>
		private void OptimizeCrossings()
		{
			int sum = -1;
			int iterationCount = 0;
			while (sum != 0 && iterationCount++ <= 3)
			{
				sum = 0;
				for (int l = layers.Count - 1; l >= 1; l--)
				{
					sum += OptimizeCrossings(l, false);
				}
				for (int l = 0; l < layers.Count - 1; l++)
				{
					sum += OptimizeCrossings(l);
				}
			}
		}

		/// <summary>
		/// Reorders the neighbouring layer by the median of its neighbours. It refreshes the
		/// averages toward layerIndex, sorts with HistoryPositionComparer, renumbers positions 0 to
		/// n-1 and returns how many list slots now hold a different node; [A, B, C] becoming [B, A,
		/// C] returns 2.
		/// </summary>
		private int OptimizeCrossings(int layerIndex, bool movingDownwards = true)
		{
			int adjacentLayerIndex = !movingDownwards ? layerIndex - 1 : layerIndex + 1;

			List<Node<SugiyamaData, object>> adjacentLayer = layers[adjacentLayerIndex];
			List<Node<SugiyamaData, object>> neighborNodesCopy = new List<Node<SugiyamaData, object>>(adjacentLayer);
			if (movingDownwards)
			{
				UpdateHistoryPositions(adjacentLayerIndex);
			}
			else
			{
				UpdateFuturePositions(adjacentLayerIndex);
			}

			//Update positions of nodes in neighbor layer based on their positions
			adjacentLayer.Sort(new HistoryPositionComparer());
			for (int i = 0; i < adjacentLayer.Count; i++)
			{
				adjacentLayer[i].Data.Position = i;
			}

			//Count how many times positions have changed by comparing to the original list.
			int countOfMovingPoints = adjacentLayer.Where((t, i) => t != neighborNodesCopy[i]).Count();
			return countOfMovingPoints;
		}

		/// <summary>
		/// Caches, for each node of layerId, the average position of its neighbours in the layer
		/// above, using links in either direction, together with their count. A node with no such
		/// neighbours gets its own index and count 0. Example: neighbours at 1 and 4 give 2.5 with
		/// count 2. Layer 0 has no layer above and is skipped.
		/// </summary>
		private void UpdateHistoryPositions(int layerId)
		{
			if (layerId == 0)
			{
				return;
			}
			List<Node<SugiyamaData, object>> layer = layers[layerId];
			List<Node<SugiyamaData, object>> historyLayer = new List<Node<SugiyamaData, object>>();
			layers[layerId - 1].ForEach(historyLayer.Add);
			for (int i = 0; i < layer.Count; i++)
			{
				Node<SugiyamaData, object> node = layer[i];
				SugiyamaData nodeData = node.Data;
				double position = 0;
				int count = 0;
				foreach (Edge<SugiyamaData, object> link in node.Incoming.Where(link => historyLayer.Contains(link.Source)))
				{
					count++;
					position += link.Source.Data.Position;
				}
				foreach (Edge<SugiyamaData, object> link in node.Outgoing.Where(link => historyLayer.Contains(link.Sink)))
				{
					count++;
					position += link.Sink.Data.Position;
				}
				if (count == 0)
				{
					nodeData.HistoryPosition = i;
					nodeData.HistoryCount = 0;
				}
				else
				{
					nodeData.HistoryPosition = position / count;
					nodeData.HistoryCount = count;
				}
			}
		}

		/// <summary>
		/// Mirror of UpdateHistoryPositions toward the layer below, writing FuturePosition and
		/// FutureCount; the last layer is skipped.
		/// </summary>
		private void UpdateFuturePositions(int layerId)
		{
			if (layerId == layers.Count - 1)
			{
				return;
			}
			List<Node<SugiyamaData, object>> layer = layers[layerId];
			List<Node<SugiyamaData, object>> futureLayer = new List<Node<SugiyamaData, object>>();
			layers[layerId + 1].ForEach(futureLayer.Add);
			for (int i = 0; i < layer.Count; i++)
			{
				Node<SugiyamaData, object> node = layer[i];
				SugiyamaData nodeData = node.Data; double position = 0;
				int count = 0;
				foreach (Edge<SugiyamaData, object> link in node.Incoming.Where(link => futureLayer.Contains(link.Source)))
				{
					count++;
					position += link.Source.Data.Position;
				}
				foreach (Edge<SugiyamaData, object> link in node.Outgoing.Where(link => futureLayer.Contains(link.Sink)))
				{
					count++;
					position += link.Sink.Data.Position;
				}
				if (count == 0)
				{
					nodeData.FuturePosition = i;
					nodeData.FutureCount = 0;
				}
				else
				{
					nodeData.FuturePosition = position / count;
					nodeData.FutureCount = count;
				}
			}
		}

		/// <summary>
		/// Moves nodes down while any link has both ends in one layer. Each pass scans layers in
		/// order, with index tracking the current layer, and at the first layer holding such links
		/// moves every sink found to the next layer, appending a layer when needed, and increments
		/// its LayerId.
		/// </summary>
		private void CheckConnectedNodesOnSameLayer()
		{
			int index;
			List<Node<SugiyamaData, object>> toBeMoved;
			bool changed;
			do
			{
				index = 0;
				toBeMoved = new List<Node<SugiyamaData, object>>();
				changed = false;
				foreach (List<Node<SugiyamaData, object>> layer in layers)
				{
					toBeMoved.Clear();

					IEnumerable<Edge<SugiyamaData, object>> edges = layer.SelectMany(node => (node.Outgoing.Where(a => a.Sink.Data.LayerId == index)));
					foreach (Edge<SugiyamaData, object> edge in edges)
					{
						if (!toBeMoved.Contains(edge.Sink))
						{
							toBeMoved.Add(edge.Sink);
						}
						changed = true;
					}
					if (!changed)
					{
						index++;
						continue;
					}
					List<Node<SugiyamaData, object>> currentLayer = layers[index];
					List<Node<SugiyamaData, object>> nextLayer;
					if (index == layers.Count - 1)
					{
						nextLayer = new List<Node<SugiyamaData, object>>();
						layers.Add(nextLayer);
					}
					else
					{
						nextLayer = layers[index + 1];
					}
					foreach (Node<SugiyamaData, object> node in toBeMoved)
					{
						nextLayer.Add(node);
						currentLayer.Remove(node);
						SugiyamaData nodeData = node.Data;
						nodeData.LayerId = nodeData.LayerId + 1;
					}
					// The scan restarts from layer 0 because layers may have just been extended,
					// which would break the foreach over it, and moved nodes can form new
					// same-layer links in the next layer.
					break;
				}
			}
			while (changed);
		}
	}
}
