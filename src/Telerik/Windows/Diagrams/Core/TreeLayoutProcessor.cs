/*
 * Arranges the nodes of a tree-shaped diagram graph by writing a top-left Location and a
 * BoundingRectangle for each node, in horizontal, vertical, mindmap, tip-over or radial shapes.
 * The public Layout copies each shape's position and size into its node's TreeLayoutData, stores
 * the root in the static Center and calls the private Layout, which picks a strategy from
 * Settings.TreeLayoutType. The linear strategies first stamp a TreeDirection and ChildrenLayout
 * onto every descendant, then call Measure bottom-up to store each subtree's box in Data.Size,
 * then position nodes top-down with the recursive Layout(node, point). The radial strategy instead
 * gives each subtree an angular weight with CalculateAngularWidth and places nodes on rings around
 * Center with RadialLayout. State is shared through instance fields and the static Center, so one
 * layout pass must finish before another starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Provides means to layout diagram as tree using <see cref="TreeLayoutSettings"/> properties.
    /// </summary>
    public class TreeLayoutProcessor
    {
        #region fields

        /// <summary>
        /// Graph being arranged. The public Layout sets it, and SetChildrenDirection and
        /// SetChildrenLayout traverse it, so those two methods need a prior call to Layout.
        /// </summary>
        private Graph<TreeLayoutData, object> graph;

        #region angular subtree

        /// <summary>
        /// Backing field for Center. It is static, so every TreeLayoutProcessor instance reads and
        /// overwrites the same root.
        /// </summary>
        private static Node<TreeLayoutData, object> center;

        private double theta1;
        private double theta2;
        /// <summary>
        /// Deepest level reached by CalculateAngularWidth. LayoutRadialTree resets it to 0 before
        /// each pass and uses it to decide whether RadialLayout runs.
        /// </summary>
        private int maxDepth;
        /// <summary>
        /// Pole of the radial layout, taken from Center.Data.Location. Every polar position in
        /// SetPolarLocation is offset from this point.
        /// </summary>
        private Point origin;
        private Node<TreeLayoutData, object> previousRoot;
        #endregion

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeLayoutProcessor"/> class.
        /// </summary>
        /// <param name="settings">The tree layout settings.</param>
        public TreeLayoutProcessor(TreeLayoutSettings settings = null)
        {
            // A null argument falls back to default settings, so Settings is never null after
            // construction. The public Layout replaces it again on each call.
            this.Settings = settings ?? new TreeLayoutSettings();
        }

        #region properties

        /// <summary>
        /// Defines the center of the tree
        /// </summary>
        public static Node<TreeLayoutData, object> Center
        {
            get
            {
                return center;
            }

            // Assigning a new center clears IsRoot on the previous one. The setter does not set
            // IsRoot on the new value.
            set
            {
                if (center != null)
                {
                    center.IsRoot = false;
                }

                center = value;
            }
        }

        private TreeLayoutSettings Settings { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// Provides depth first traversal of the tree defined with the <see cref="Node{TTreeLayoutData,T}"/>. 
        /// It executes <paramref name="action"/> once a <see cref="Node{TTreeLayoutData,T}"/> is visited.
        /// </summary>
        /// <param name="node">The <see cref="Node{TTreeLayoutData,T}"/> from which the traverstion to be performed.</param>
        /// <param name="action">The action to be executed once a node is visited.</param>
        public static void DepthFirstTraversal(Node<TreeLayoutData, object> node, System.Action<Node<TreeLayoutData, object>> action)
        {
            // Pre-order traversal: the node itself is visited before any of its descendants.
            action(node);

            if (node.Children.Any())
            {
                Stack<Node<TreeLayoutData, object>> stack = new Stack<Node<TreeLayoutData, object>>();
                // Children are pushed in list order and popped in reverse. The last child's
                // subtree is visited first; for children A, B, C the order is node, C…, B…, A….
                node.Children.ToList().ForEach(stack.Push);

                while (stack.Count > 0)
                {
                    var currentNode = stack.Pop();
                    // Recursion uses the call stack, so a very deep tree costs one frame per
                    // level. Each call builds its own local stack.
                    DepthFirstTraversal(currentNode, action);
                }
            }
        }

        /// <summary>
        /// Perform a depth first traversal of a given <see cref="Node{TTreeLayoutData,T}"/> and gets the entire subtree that this node defines.
        /// </summary>
        /// <param name="shape"> The input <see cref="Node{TTreeLayoutData,T}"/> used to get an instance of its subtree.</param>
        /// <returns> A <see cref="Node{TTreeLayoutData,T}"/>.</returns>
        public static IList<Node<TreeLayoutData, object>> Subtree(Node<TreeLayoutData, object> shape)
        {
            // A null node would fail only later inside the traversal, so it is rejected here with
            // a clear argument name.
            if (shape == null)
            {
                throw new ArgumentNullException("shape");
            }

            var list = new List<Node<TreeLayoutData, object>>();
            var action = new Action<Node<TreeLayoutData, object>>(list.Add);

            // The list collects nodes in visit order, starting with shape itself. It therefore
            // always holds at least one element.
            DepthFirstTraversal(shape, action);
            return list;
        }

        /// <summary>
        /// Layouts a provided tree graph.
        /// </summary>
        /// <param name="treeGraph"> The tree graph.</param>
        /// <param name="root"> The root node.</param>
        /// <param name="layoutSettings"> The tree layout settings.</param>
        public void Layout(Graph<TreeLayoutData, object> treeGraph, Node<TreeLayoutData, object> root, TreeLayoutSettings layoutSettings = null)
        {
            // The graph is stored before the emptiness check, so even an empty graph replaces the
            // one used by SetChildrenDirection and SetChildrenLayout.
            this.graph = treeGraph;

            if (this.graph.Nodes == null || this.graph.Nodes.Count == 0)
            {
                return;
            }

            // Settings given to the constructor are overwritten here. Passing null resets them to
            // defaults rather than keeping the previous ones.
            this.Settings = layoutSettings ?? new TreeLayoutSettings();

            if (!this.graph.Nodes.Contains(root))
            {
                throw new InvalidOperationException("RootNotInGraph");
            }

            // Setting Center clears IsRoot on any earlier center. All later steps read the root
            // through this static property.
            Center = root;

            // Only nodes with a shape are seeded. Their current Position becomes Data.Location and
            // their actual bounds become NodeSize, which the strategies use to anchor children
            // around Center.
            this.graph.Nodes.
                    Where(n => n.AssociatedShape != null).
                    ToList().
                    ForEach(
                    n =>
                    {
                        n.Data.Location = n.AssociatedShape.Position;
                        n.Data.NodeSize = n.AssociatedShape.ActualBounds.ToSize();
                    });
            // The layout is computed in place on the nodes' data and bounding rectangles. Nothing
            // is returned.
            Layout();
        }
        #endregion

        /// <summary>
        /// Measures the provided node and calculates its preferred size.
        /// </summary>
        /// <param name="node">The node.</param> 
        /// <param name="givenSize">The given rectangle.</param>
        public Size Measure(Node<TreeLayoutData, object> node, Size givenSize)
        {
            // For a leaf, and for the aligned-with-parent layouts, these stay 0. The final
            // SectorAngle line then yields 0 for those nodes.
            double newWidth = 0, newHeight = 0;
            Size size = new Size(0, 0);

            var currentWidth = node.AssociatedShape.ActualBounds.Width;
            var currentHeight = node.AssociatedShape.ActualBounds.Height;

            // A measured node must have exactly one parent. Measure is therefore only valid below
            // the root, and the strategies call it only for Center's children and their
            // descendants.
            if (!node.Parents.Any() || node.Parents.Count() > 1)
            {
                throw new InvalidOperationException("NodeNotInSpanningTree");
            }

            var parent = node.Parents.First();

            // Undefined direction is inherited from the parent, so a subtree with no explicit
            // direction follows its parent's direction.
            if (node.Data.TreeDirection == TreeDirection.Undefined)
            {
                node.Data.TreeDirection = parent.Data.TreeDirection;
            }

            if (!node.Children.Any())
            {
                // A leaf's size is its shape's actual bounds, with a zero width replaced by 50 and
                // a zero height by 25. For example, a 0×40 shape measures as 50×40.
                size = new Size(Math.Abs(currentWidth - 0) < double.Epsilon ? 50 : currentWidth, Math.Abs(currentHeight - 0) < double.Epsilon ? 25 : currentHeight);
            }
            else
            {
                Size childSize;
                // One child and several children use separate formulas. The single-child case
                // needs no separation between siblings.
                switch (node.Children.Count())
                {
                    case 1:
                        switch (node.Data.TreeDirection)
                        {
                            case TreeDirection.Left:
                            case TreeDirection.Right:
                                switch (node.Data.ChildrenLayout)
                                {
                                    case ChildrenLayout.TopAlignedWithParent:
                                    case ChildrenLayout.BottomAlignedWithParent:
                                        // For these two layouts no size is computed here, so
                                        // newWidth and newHeight stay 0 and the node measures as
                                        // 0×0.
                                        break;
                                    case ChildrenLayout.Underneath:
                                        childSize = this.Measure(node.Children.First(), givenSize);
                                        // Underneath in a horizontal tree adds the child's box
                                        // beside the node plus the horizontal indent. The height
                                        // stacks the node, the top offset and the child.
                                        newWidth = currentWidth + childSize.Width + Settings.UnderneathHorizontalOffset;
                                        newHeight = currentHeight + Settings.UnderneathVerticalTopOffset + childSize.Height;
                                        break;
                                    case ChildrenLayout.Default:
                                        childSize = this.Measure(node.Children.First(), givenSize);
                                        // Horizontal default puts the child beside the node. With
                                        // a 60-wide node, a separation of 30 and a 100×40 child,
                                        // the box is 190 wide and max(node height, 40) tall.
                                        newWidth = currentWidth + this.Settings.HorizontalSeparation + childSize.Width;
                                        newHeight = Math.Max(currentHeight, childSize.Height);
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException("node");
                                }

                                break;
                            case TreeDirection.Up:
                            case TreeDirection.Down:
                                switch (node.Data.ChildrenLayout)
                                {
                                    case ChildrenLayout.TopAlignedWithParent:
                                    case ChildrenLayout.BottomAlignedWithParent:
                                        break;
                                    case ChildrenLayout.Underneath:
                                        childSize = this.Measure(node.Children.First(), givenSize);
                                        // In a vertical tree the indented child must fit under the
                                        // node, so the width is the larger of the node and
                                        // child-plus-indent, while the heights stack.
                                        newWidth = Math.Max(currentWidth, childSize.Width + Settings.UnderneathHorizontalOffset);
                                        newHeight = currentHeight + Settings.UnderneathVerticalTopOffset + childSize.Height;
                                        break;
                                    case ChildrenLayout.Default:
                                        childSize = this.Measure(node.Children.First(), givenSize);
                                        // Vertical default stacks node and child with
                                        // VerticalSeparation between them. The width is the wider
                                        // of the two.
                                        newHeight = currentHeight + Settings.VerticalSeparation + childSize.Height;
                                        newWidth = Math.Max(currentWidth, childSize.Width);
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException("node");
                                }

                                break;
                            case TreeDirection.Radial:
                                childSize = this.Measure(node.Children.First(), givenSize);
                                // Radial measure projects RadialSeparation onto the axes using the
                                // node's AngleToParent (radians, as passed to Math.Cos and
                                // Math.Sin). The vertical part is taken as an absolute value so it
                                // never shrinks the height.
                                newWidth = currentWidth + Settings.RadialSeparation * Math.Cos(node.Data.AngleToParent) + childSize.Width;
                                newHeight = currentHeight + Math.Abs(Settings.RadialSeparation * Math.Sin(node.Data.AngleToParent)) + childSize.Height;

                                break;
                            default:
                                throw new ArgumentOutOfRangeException("node");
                        }
                        size = new Size(newWidth, newHeight);
                        break;
                    default:
                        switch (node.Data.TreeDirection)
                        {
                            case TreeDirection.Left:
                            case TreeDirection.Right:
                                switch (node.Data.ChildrenLayout)
                                {
                                    case ChildrenLayout.TopAlignedWithParent:
                                        break;
                                    case ChildrenLayout.BottomAlignedWithParent:
                                        break;
                                    case ChildrenLayout.Underneath:
                                        newWidth = currentWidth;
                                        // Underneath with several children starts from the node
                                        // plus the top offset. Each child then adds its height and
                                        // a separation, and the width is the widest indented child
                                        // or the node.
                                        newHeight = currentHeight + this.Settings.UnderneathVerticalTopOffset;
                                        foreach (var child in node.Children)
                                        {
                                            childSize = this.Measure(child, givenSize);
                                            newWidth = Math.Max(newWidth, childSize.Width + this.Settings.UnderneathHorizontalOffset);
                                            newHeight += childSize.Height + this.Settings.UnderneathVerticalSeparation;
                                        }

                                        // The loop adds one separation too many, after the last
                                        // child, so it is taken back. Three 30-high children with
                                        // a separation of 10 give 30+10+30+10+30 = 110 below the
                                        // top offset.
                                        newHeight -= this.Settings.UnderneathVerticalSeparation;
                                        break;
                                    case ChildrenLayout.Default:
                                        newWidth = currentWidth;
                                        newHeight = 0;
                                        foreach (var child in node.Children)
                                        {
                                            childSize = this.Measure(child, givenSize);
                                            // Horizontal default keeps the node beside a column of
                                            // children. The width is the node, the separation and
                                            // the widest child, and the height is the children's
                                            // heights plus gaps.
                                            newWidth = Math.Max(newWidth, currentWidth + Settings.HorizontalSeparation + childSize.Width);
                                            newHeight += childSize.Height + Settings.VerticalSeparation;
                                        }

                                        // The final trailing gap is removed, as in the underneath
                                        // case. The node's own height is not compared here, so a
                                        // tall node over short children is not reflected in
                                        // newHeight.
                                        newHeight -= Settings.VerticalSeparation;
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException("node");
                                }

                                break;
                            case TreeDirection.Up:
                            case TreeDirection.Down:
                                switch (node.Data.ChildrenLayout)
                                {
                                    case ChildrenLayout.TopAlignedWithParent:
                                        break;
                                    case ChildrenLayout.BottomAlignedWithParent:
                                        break;
                                    case ChildrenLayout.Underneath:
                                        newWidth = currentWidth;
                                        newHeight = currentHeight + Settings.UnderneathVerticalTopOffset;
                                        foreach (var child in node.Children)
                                        {
                                            childSize = this.Measure(child, givenSize);
                                            newWidth = Math.Max(newWidth, childSize.Width + Settings.UnderneathHorizontalOffset);
                                            newHeight += childSize.Height + Settings.UnderneathVerticalSeparation;
                                        }

                                        newHeight -= Settings.UnderneathVerticalSeparation;
                                        break;
                                    case ChildrenLayout.Default:
                                        newWidth = 0;
                                        newHeight = 0;
                                        foreach (var child in node.Children)
                                        {
                                            childSize = this.Measure(child, givenSize);
                                            // Vertical default lays children side by side. The
                                            // width sums their widths with gaps, and the height is
                                            // the tallest child plus the gap and the node.
                                            newWidth += childSize.Width + Settings.HorizontalSeparation;
                                            newHeight = Math.Max(newHeight, childSize.Height + this.Settings.VerticalSeparation + currentHeight);
                                        }

                                        newWidth -= Settings.HorizontalSeparation;
                                        // After removing the trailing gap the row is widened to
                                        // the node's width if needed. Children 100 and 80 wide
                                        // with a gap of 20 give 200, and a 250-wide node makes it
                                        // 250.
                                        newWidth = Math.Max(newWidth, currentWidth);
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException("node");
                                }

                                break;
                            default:
                                throw new ArgumentOutOfRangeException("node");
                        }
                        size = new Size(newWidth, newHeight);
                        break;
                }
            }

            // SectorAngle is set to half the diagonal of the measured box. For a 300×400 box this
            // is sqrt(22500+40000) = 250. The radial strategy recomputes SectorAngle itself in
            // CalculateAngularWidth.
            node.Data.SectorAngle = Math.Sqrt(newWidth * newWidth / 4d + newHeight * newHeight / 4d);
            // Data.Size is what the positioning pass reads to step from one sibling to the next
            // and to centre a node inside its box. Measure must therefore run on a subtree before
            // Layout(node, point) does.
            node.Data.Size = size;
            return size;
        }

        /// <summary>
        /// Sets the direction for the children of provided node, recursively.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="direction">The given direction.</param>
        /// <param name="includeStart">if set to <c>false</c> it will change the children's direction only.</param>
        public void SetChildrenDirection(
          Node<TreeLayoutData, object> node, TreeDirection direction, bool includeStart)
        {
            // The start node's direction is saved first because the traversal overwrites it along
            // with every descendant.
            var originalDirection = node.Data.TreeDirection;
            // Uses the graph stored by the public Layout. Calling this before Layout would leave
            // this.graph unset.
            this.graph.DepthFirstTraversal(s => { s.Data.TreeDirection = direction; }, node);

            if (!includeStart)
            {
                // With includeStart false only the descendants keep the new direction. The
                // strategies use this so Center's own direction is left as it was.
                node.Data.TreeDirection = originalDirection;
            }
        }

        /// <summary>
        /// Sets the layout for the children of provided node, recursively.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="layout">The layout type defining the node layout 
        /// relative to its siblings and the root node.</param>
        /// <param name="includeStart">if set to <c>false</c> it will change the children's layout only.</param>
        /// <param name="startFromLevel">The start level from which to apply the layout. 
        /// All sublets in the children will be set. Valid value is a positive integer</param>
        public void SetChildrenLayout(Node<TreeLayoutData, object> node, ChildrenLayout layout, bool includeStart, int startFromLevel = 0)
        {
            var childrenLayout = node.Data.ChildrenLayout;

            if (startFromLevel > 0)
            {
                // Levels are assigned from node with 0 as its starting value. The filter below
                // then compares against those numbers.
                this.graph.AssignLevel(node, null, 0);

                this.graph.DepthFirstTraversal(s =>
                {
                    // Only nodes with Level of at least startFromLevel + 1 are changed. With
                    // startFromLevel 2 that means levels 3 and deeper, leaving shallower ones as
                    // set by earlier calls. includeStart has no effect in this branch.
                    if (s.Data.Level >= startFromLevel + 1)
                    {
                        s.Data.ChildrenLayout = layout;
                    }
                }, node);
            }
            else
            {
                // With no start level the whole subtree, node included, gets the layout. The
                // node's own value is then restored below when includeStart is false.
                this.graph.DepthFirstTraversal(s => { s.Data.ChildrenLayout = layout; }, node);

                if (!includeStart)
                {
                    node.Data.ChildrenLayout = childrenLayout;
                }
            }
        }

        /// <summary>
        /// Returns the node's children ordered by an angle relative to the direction towards the
        /// parent, or null when there are no children. Callers must only pass nodes that have
        /// children.
        /// </summary>
        private static IEnumerable<Node<TreeLayoutData, object>> SortChildren(Node<TreeLayoutData, object> n)
        {
            double direction = 0;
            Node<TreeLayoutData, object> parent = n.Parents.SingleOrDefault();
            if (parent != null)
            {
                var parentLocation = parent.Data.Location;
                var nodeLocation = n.Data.Location;
                // Direction from the node towards its parent, normalized. It stays 0 for a node
                // without a parent, such as the root.
                direction = (Math.Atan2(parentLocation.Y - nodeLocation.Y, parentLocation.X - nodeLocation.X)).NormalizeAngle();
            }

            var childrenCount = n.Children.Count();
            if (childrenCount == 0)
            {
                return null;
            }

            double[] angles = new double[childrenCount];
            int[] indexes = new int[childrenCount];

            for (int i = 0; i < childrenCount; i++)
            {
                var child = n.Children.ElementAt(i);
                var location = child.Data.Location;
                indexes[i] = i;
                angles[i] = (-direction + Math.Atan2(location.Y - location.Y, location.X - location.X)).NormalizeAngle();
            }

            // Array.Sort with a keys array reorders indexes in step with angles. indexes[i] then
            // gives the original position of the i-th child in sorted order.
            Array.Sort(angles, indexes);

            List<Node<TreeLayoutData, object>> list = new List<Node<TreeLayoutData, object>>();
            var children = n.Children;
            // The sorted indexes map back to nodes by position in n.Children. This assumes the
            // Children sequence yields the same order on every enumeration.
            for (int i = 0; i < childrenCount; i++)
            {
                list.Add(children.ElementAt(indexes[i]));
            }

            return list;
        }

        private void CalculateAngularBounds(Node<TreeLayoutData, object> r)
        {
            if (previousRoot == null || r == previousRoot)
            {
                previousRoot = r;
                return;
            }

            var p = previousRoot;
            while (p.Parents.Single() != r)
            {
                p = p.Parents.Single();
                if (p == null)
                {
                    previousRoot = r;
                    return;
                }
            }

            var children = SortChildren(r);

            double beforeSectorAngle = children.TakeWhile(n => n != p).Sum(n => n.Data.SectorAngle);

            var sectorAngle = r.Data.SectorAngle;
            var pSectorAngle = p.Data.SectorAngle;
            beforeSectorAngle = (-Math.PI * 2.0d * (beforeSectorAngle + pSectorAngle / 2.0)) / sectorAngle;

            var prX = p.Data.Location.X;
            var prY = p.Data.Location.Y;
            var rrX = r.Data.Location.X;
            var rrY = r.Data.Location.Y;

            theta1 = beforeSectorAngle + Math.Atan2(prY - rrY, prX - rrX);
            theta2 = theta1 + 2.0 * Math.PI;
            previousRoot = r;
        }

        /// <summary>
        /// Gives each node an angular weight used as its share of its parent's angle range. It
        /// returns the weight and also stores it in Data.SectorAngle, walking the subtree
        /// recursively with d as depth.
        /// </summary>
        private double CalculateAngularWidth(Node<TreeLayoutData, object> n, int d)
        {
            if (d > maxDepth)
            {
                maxDepth = d;
            }

            double sectorAngle = 0;

            const double DeltaX = 1000;
            const double DeltaY = 1000;
            // Base weight is sqrt(1000² + 1000²) / d, about 1414.2 / d, so deeper leaves weigh
            // less. At depth 0 the ratio is 0 to avoid dividing by zero.
            double ratio = d != 0 ? Math.Sqrt(DeltaX * DeltaX + DeltaY * DeltaY) / d : 0;

            if (n.Children.Any())
            {
                sectorAngle += n.Children.Sum(c => CalculateAngularWidth(c, d + 1));
                // An inner node weighs at least the sum of its children. A root with two leaf
                // children at depth 1 gets max(0, 1414.2 + 1414.2) = 2828.4.
                sectorAngle = Math.Max(ratio, sectorAngle);
            }
            else
            {
                sectorAngle = ratio;
            }

            n.Data.SectorAngle = sectorAngle;

            return sectorAngle;
        }

        /// <summary>
        /// Places node n and its subtree given p, the top-left of the box that Measure stored in
        /// n.Data.Size. Where n sits inside that box and where each child's box starts depend on
        /// its direction and children layout.
        /// </summary>
        private void Layout(Node<TreeLayoutData, object> n, Point p)
        {
            var currentWidth = n.AssociatedShape.ActualBounds.Width;
            var currentHeight = n.AssociatedShape.ActualBounds.Height;

            if (!n.Children.Any())
            {
                // A leaf fills its whole box, so it is placed at p directly. The bounding
                // rectangle keeps its size and only moves.
                n.Data.Location = p;
                n.BoundingRectangle = new Rect(p, n.BoundingRectangle.ToSize());
                return;
            }

            switch (n.Data.TreeDirection)
            {
                case TreeDirection.Left:
                    switch (n.Data.ChildrenLayout)
                    {
                        case ChildrenLayout.TopAlignedWithParent:
                            break;
                        case ChildrenLayout.BottomAlignedWithParent:
                            break;
                        case ChildrenLayout.Underneath:
                            // Underneath to the left keeps the node at p. Children are stacked
                            // below the node and the top offset, each shifted left by its shape
                            // width plus the indent so its right edge sits before the node's left
                            // edge.
                            Point newPoint = new Point(p.X, p.Y);
                            n.Data.Location = newPoint;
                            n.BoundingRectangle = new Rect(newPoint, n.BoundingRectangle.ToSize());
                            double actualHeight = p.Y + currentHeight + this.Settings.UnderneathVerticalTopOffset;
                            foreach (var child in n.Children)
                            {
                                var childX = newPoint.X - child.AssociatedShape.ActualBounds.Width - this.Settings.UnderneathHorizontalOffset;
                                Point childPoint = new Point(childX, actualHeight);
                                this.Layout(child, childPoint);
                                actualHeight += child.Data.Size.Height + this.Settings.UnderneathVerticalSeparation;
                            }

                            break;
                        case ChildrenLayout.Default:
                            // Left default puts the node at the right end of its box, vertically
                            // centered. For a 200×100 box and a 60×20 node at p (0,0) the node
                            // goes to (140,40).
                            Point childRoot = new Point(p.X + n.Data.Size.Width - currentWidth, p.Y + (n.Data.Size.Height - currentHeight) / 2);
                            n.Data.Location = childRoot;
                            n.BoundingRectangle = new Rect(childRoot, n.BoundingRectangle.ToSize());
                            // Children's boxes end one HorizontalSeparation left of the node. Each
                            // starts at that edge minus its own measured width and stacks downward
                            // from the top of the parent's box.
                            double actualLeft = childRoot.X - Settings.HorizontalSeparation;
                            double actualTop = p.Y;
                            foreach (var child in n.Children)
                            {
                                Point childPoint = new Point(actualLeft - child.Data.Size.Width, actualTop);
                                this.Layout(child, childPoint);
                                actualTop += child.Data.Size.Height + Settings.VerticalSeparation;
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException("n");
                    }

                    break;
                case TreeDirection.Right:
                    switch (n.Data.ChildrenLayout)
                    {
                        case ChildrenLayout.TopAlignedWithParent:
                            break;
                        case ChildrenLayout.BottomAlignedWithParent:
                            break;
                        case ChildrenLayout.Underneath:
                            {
                                Point point = new Point(p.X, p.Y);
                                n.Data.Location = point;
                                n.BoundingRectangle = new Rect(point, n.BoundingRectangle.ToSize());
                                // Underneath to the right starts children after the node's right
                                // edge plus the indent, and below the node plus the top offset,
                                // one under another.
                                double actualLeft = p.X + currentWidth + this.Settings.UnderneathHorizontalOffset;
                                double actualTop = p.Y + currentHeight + this.Settings.UnderneathVerticalTopOffset;
                                foreach (var child in n.Children)
                                {
                                    Point childPoint = new Point(actualLeft, actualTop);
                                    this.Layout(child, childPoint);
                                    actualTop += child.Data.Size.Height + this.Settings.UnderneathVerticalSeparation;
                                }

                                break;
                            }
                        case ChildrenLayout.Default:
                            {
                                // Right default keeps the node at the left of its box and centers
                                // it vertically. Its children's boxes stack from the box top,
                                // starting one separation to the right of the node.
                                Point point = new Point(p.X, p.Y + (n.Data.Size.Height - currentHeight) / 2);
                                n.Data.Location = point;
                                n.BoundingRectangle = new Rect(point, n.BoundingRectangle.ToSize());
                                double actualX = p.X + currentWidth + this.Settings.HorizontalSeparation;
                                double actualY = p.Y;
                                foreach (var child in n.Children)
                                {
                                    Point childPoint = new Point(actualX, actualY);
                                    this.Layout(child, childPoint);
                                    actualY += child.Data.Size.Height + this.Settings.VerticalSeparation;
                                }

                                break;
                            }
                        default:
                            throw new ArgumentOutOfRangeException("n");
                    }

                    break;
                case TreeDirection.Up:
                    // Up puts the node at the bottom of its box, horizontally centered. Children
                    // are laid out above it, with each child's bottom edge one VerticalSeparation
                    // above the node.
                    var newPointUp = new Point(p.X + (n.Data.Size.Width - currentWidth) / 2, p.Y + n.Data.Size.Height - currentHeight);
                    n.Data.Location = newPointUp;
                    n.BoundingRectangle = new Rect(newPointUp, n.BoundingRectangle.ToSize());
                    double X;
                    // The node lands exactly at p.X only when it is as wide as its box, meaning it
                    // is at least as wide as its children. The children's row is then centered
                    // under the node's width instead of starting at p.X.
                    if (Math.Abs(newPointUp.X - p.X) < double.Epsilon)
                    {
                        X = n.Children.Sum(node => this.Settings.HorizontalSeparation + node.Data.Size.Width) -
                            this.Settings.HorizontalSeparation;
                        // For example, children 40 and 50 wide with a gap of 10 make a 100-wide
                        // row. Under a 160-wide node at x 0 the row starts at (160 − 100) / 2 =
                        // 30.
                        X = p.X + (currentWidth - X) / 2;
                    }
                    else
                    {
                        X = p.X;
                    }

                    double Y;
                    foreach (var child in n.Children)
                    {
                        // Y is recomputed per child so that every child box ends at the same line
                        // above the node, whatever the child's height.
                        Y = newPointUp.Y - this.Settings.VerticalSeparation - child.Data.Size.Height;
                        Point childPointUp = new Point(X, Y);
                        this.Layout(child, childPointUp);
                        X += child.Data.Size.Width + this.Settings.HorizontalSeparation;
                    }

                    break;
                case TreeDirection.Down:
                    switch (n.Data.ChildrenLayout)
                    {
                        case ChildrenLayout.TopAlignedWithParent:
                            break;
                        case ChildrenLayout.BottomAlignedWithParent:
                            break;
                        case ChildrenLayout.Underneath:
                            Point pointUnderneath = new Point(p.X, p.Y);
                            n.Data.Location = pointUnderneath;
                            n.BoundingRectangle = new Rect(pointUnderneath, n.BoundingRectangle.ToSize());
                            // Underneath downward keeps the node at p and stacks children
                            // vertically. They are indented by UnderneathHorizontalOffset and
                            // start below the node plus the top offset.
                            double actualX = p.X + Settings.UnderneathHorizontalOffset;
                            double actualY = p.Y + currentHeight + this.Settings.UnderneathVerticalTopOffset;
                            foreach (var child in n.Children)
                            {
                                Point childPoint = new Point(actualX, actualY);
                                this.Layout(child, childPoint);
                                actualY += child.Data.Size.Height + this.Settings.UnderneathVerticalSeparation;
                            }

                            break;
                        case ChildrenLayout.Default:
                            // Down default centers the node horizontally at the top of its box.
                            // Children sit in a row one VerticalSeparation below it.
                            var newPointDown = new Point(p.X + (n.Data.Size.Width - currentWidth) / 2, p.Y);
                            n.Data.Location = newPointDown;
                            n.BoundingRectangle = new Rect(newPointDown, n.BoundingRectangle.ToSize());
                            double actualPointX;
                            // As in the Up case, a node as wide as its box centers the children's
                            // row under itself. Otherwise the row starts at the box's left edge.
                            if (Math.Abs(newPointDown.X - p.X) < double.Epsilon)
                            {
                                actualPointX = n.Children.Sum(node => node.Data.Size.Width + this.Settings.HorizontalSeparation) -
                                    this.Settings.HorizontalSeparation;

                                actualPointX = p.X + (currentWidth - actualPointX) / 2;
                            }
                            else
                            {
                                actualPointX = p.X;
                            }

                            foreach (var child in n.Children)
                            {
                                Y = newPointDown.Y + this.Settings.VerticalSeparation + currentHeight;
                                Point childPoint = new Point(actualPointX, Y);
                                this.Layout(child, childPoint);
                                actualPointX += child.Data.Size.Width + this.Settings.HorizontalSeparation;
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException("n");
                    }

                    break;
                // A node marked None and its subtree are left where they are.
                case TreeDirection.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("n");
            }
        }

        private void Layout()
        {
            // Without a center or with a childless center there is nothing to arrange. Center
            // keeps its own location in every strategy.
            if (Center == null)
            {
                return;
            }

            if (!Center.Children.Any())
            {
                return;
            }

            var layoutType = this.Settings.TreeLayoutType;

            switch (layoutType)
            {
                #region switch

                case TreeLayoutType.MindmapHorizontal:
                    var children = Center.Children.ToList();
                    if (Center.Children.Count() == 1)
                    {
                        this.LayoutRight(children);
                        break;
                    }
                    // The first floor(n/2) children go to the left and the rest to the right. With
                    // 5 children that gives 2 left and 3 right, and a single child is handled
                    // above by putting it on the right.
                    var leftcount = (int)Math.Floor(children.Count / 2.0);
                    var left = Center.Children.Where(s => children.IndexOf(s) < leftcount).ToList();
                    var right = Center.Children.Where(s => children.IndexOf(s) >= leftcount).ToList();
                    // Order matters: LayoutLeft positions the left branches before LayoutRight
                    // restamps the direction of every descendant of Center as Right. Positions
                    // already written are not touched again.
                    this.LayoutLeft(left);
                    this.LayoutRight(right);
                    break;
                case TreeLayoutType.MindmapVertical:
                    children = Center.Children.ToList();
                    if (Center.Children.Count() == 1)
                    {
                        this.LayoutDown(children);
                        break;
                    }
                    // Vertical mindmap uses the same split. The first floor(n/2) children go up
                    // and the rest go down.
                    leftcount = (int)Math.Floor(children.Count / 2.0);
                    var up = Center.Children.Where(s => children.IndexOf(s) < leftcount).ToList();
                    var down = Center.Children.Where(s => children.IndexOf(s) >= leftcount).ToList();
                    this.LayoutUp(up);
                    this.LayoutDown(down);
                    break;
                case TreeLayoutType.TreeRight:
                    this.LayoutRight(Center.Children);
                    break;
                case TreeLayoutType.TreeLeft:
                    this.LayoutLeft(Center.Children);
                    break;
                case TreeLayoutType.TreeUp:
                    this.LayoutUp(Center.Children);
                    break;
                case TreeLayoutType.TreeDown:
                    this.LayoutDown(Center.Children);
                    break;
                case TreeLayoutType.TipOverTree:
                    // A negative tip-over level is rejected before any node is touched. Level 0 is
                    // allowed and makes the tip-over pass change no layouts.
                    if (this.Settings.TipOverTreeStartLevel < 0)
                    {
                        throw new ArgumentException("The tip-over level should be a positive integer.");
                    }
                    this.TipOverTree(Center.Children, this.Settings.TipOverTreeStartLevel);
                    break;
                case TreeLayoutType.RadialTree:
                    this.LayoutRadialTree();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Lays Center's given children in a row below Center. Each child's subtree is measured
        /// first, then the row is centered on Center and each subtree is positioned.
        /// </summary>
        private void LayoutDown(IEnumerable<Node<TreeLayoutData, object>> down)
        {
            // The direction is applied to every descendant of Center, including ones outside down,
            // while Center itself keeps its direction.
            this.SetChildrenDirection(Center, TreeDirection.Down, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);
            double totalWidth = 0;
            foreach (var child in down)
            {
                child.Data.TreeDirection = TreeDirection.Down;
                var size = this.Measure(child, Size.Empty);
                totalWidth += size.Width + Settings.HorizontalSeparation;
            }

            // The loop added one gap too many, after the last child. Removing it leaves the exact
            // row width.
            totalWidth -= Settings.HorizontalSeparation;

            // The row is centered on Center's middle. Children 100 and 60 wide with a gap of 20
            // make 180, so under a 40-wide Center at x 0 the row starts at 20 − 90 = −70.
            var rootLeft = Center.Data.Location.X + Center.Data.NodeSize.Width / 2 - totalWidth / 2;
            var actualTop = Center.Data.Location.Y + Settings.VerticalSeparation + Center.Data.NodeSize.Height;
            foreach (var child in down)
            {
                var childPoint = new Point(rootLeft, actualTop);
                this.Layout(child, childPoint);
                rootLeft += child.Data.Size.Width + Settings.HorizontalSeparation;
            }
        }

        /// <summary>
        /// Stacks Center's given children in a column to Center's left, vertically centered on it,
        /// with each box ending one HorizontalSeparation before Center.
        /// </summary>
        private void LayoutLeft(IEnumerable<Node<TreeLayoutData, object>> left)
        {
            this.SetChildrenDirection(Center, TreeDirection.Left, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);
            double actualWidth = 0;
            double actualHeight = 0;
            foreach (var child in left)
            {
                child.Data.TreeDirection = TreeDirection.Left;
                var size = this.Measure(child, Size.Empty);
                // actualWidth collects the widest branch but is not read afterwards. Only the
                // stacked height is used for placement.
                actualWidth = Math.Max(actualWidth, size.Width);
                actualHeight += size.Height + Settings.VerticalSeparation;
            }

            actualHeight -= Settings.VerticalSeparation;

            var actualX = Center.Data.Location.X - this.Settings.HorizontalSeparation;
            // The column is centered on Center's height. Two 50-high branches with a gap of 10
            // make 110, so beside a 30-high Center at y 0 the column starts at (30 − 110) / 2 =
            // −40.
            var actualY = Center.Data.Location.Y + (Center.Data.NodeSize.Height - actualHeight) / 2;
            foreach (var child in left)
            {
                var childPoint = new Point(actualX - child.Data.Size.Width, actualY);
                this.Layout(child, childPoint);
                actualY += child.Data.Size.Height + this.Settings.VerticalSeparation;
            }
        }

        /// <summary>
        /// Places all descendants of Center on concentric rings around Center's location, each
        /// subtree getting a share of the angle range proportional to its weight.
        /// </summary>
        private void LayoutRadialTree()
        {
            this.SetChildrenDirection(Center, TreeDirection.Radial, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);

            this.previousRoot = null;

            double startRadialAngle = this.Settings.StartRadialAngle;
            double endRadialAngle = this.Settings.EndRadialAngle;
            if (endRadialAngle <= startRadialAngle)
            {
                // A zero or reversed range would give no angle span to divide, so it is rejected
                // before any node is changed.
                throw new InvalidOperationException("RadialEndAngleLessThanStartAngle");
            }

            maxDepth = 0;
            this.origin = Center.Data.Location;

            // Weights must exist before RadialLayout runs, because it divides each child's
            // SectorAngle by its parent's.
            this.CalculateAngularWidth(Center, 0);
            if (maxDepth > 0)
            {
                // First-level children sit at RadialFirstLEvelSeparation from the origin. Each
                // deeper level adds RadialSeparation in RadialLayout.
                RadialLayout(Center, this.Settings.RadialFirstLEvelSeparation,
                              startRadialAngle, endRadialAngle);
            }

            // Center records the full span it was given, while each child records its own share in
            // RadialLayout.
            Center.Data.Angle = endRadialAngle - startRadialAngle;
        }

        /// <summary>
        /// Stacks Center's given children in a column to Center's right, vertically centered on it,
        /// starting one HorizontalSeparation past Center's right edge.
        /// </summary>
        private void LayoutRight(IEnumerable<Node<TreeLayoutData, object>> right)
        {
            this.SetChildrenDirection(Center, TreeDirection.Right, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);

            double wRightBranches = 0;
            double hRightBranches = 0;
            foreach (var child in right)
            {
                child.Data.TreeDirection = TreeDirection.Right;
                var size = this.Measure(child, Size.Empty);
                hRightBranches = Math.Max(hRightBranches, size.Width);
                // Going by the code, wRightBranches accumulates the column's total height, heights
                // plus gaps, and is what centers the column. hRightBranches holds the widest
                // branch and is not used for placement.
                wRightBranches += size.Height + Settings.VerticalSeparation;
            }

            wRightBranches -= Settings.VerticalSeparation;

            // rX1 is fixed, so every branch's box starts at the same x. Only rY1 advances by each
            // branch's height plus a gap.
            var rX1 = Center.Data.Location.X + this.Settings.HorizontalSeparation + Center.Data.NodeSize.Width;
            var rY1 = Center.Data.Location.Y + (Center.Data.NodeSize.Height - wRightBranches) / 2;
            foreach (var child in right)
            {
                var point1 = new Point(rX1, rY1);
                this.Layout(child, point1);
                rY1 += child.Data.Size.Height + this.Settings.VerticalSeparation;
            }
        }

        /// <summary>
        /// Lays Center's given children in a row above Center, centered on it, with every child box
        /// ending one VerticalSeparation above Center's top.
        /// </summary>
        private void LayoutUp(IEnumerable<Node<TreeLayoutData, object>> up)
        {
            this.SetChildrenDirection(Center, TreeDirection.Up, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);
            double totalWidth = 0;
            foreach (var child in up)
            {
                child.Data.TreeDirection = TreeDirection.Up;
                var size = this.Measure(child, Size.Empty);
                totalWidth += size.Width + Settings.HorizontalSeparation;
            }

            totalWidth -= Settings.HorizontalSeparation;

            var rootLeft = Center.Data.Location.X + Center.Data.NodeSize.Width / 2 - totalWidth / 2;
            foreach (var child in up)
            {
                // The top is recomputed per child so that boxes of different heights all end on
                // the same line above Center.
                var actualTop = Center.Data.Location.Y - this.Settings.VerticalSeparation - child.Data.Size.Height;
                var childPoint = new Point(rootLeft, actualTop);
                this.Layout(child, childPoint);
                rootLeft += child.Data.Size.Width + this.Settings.HorizontalSeparation;
            }
        }

        /// <summary>
        /// Splits the range from startAngle to endAngle among node's children in proportion to
        /// their weights and recurses one ring further out for children that have children. It must
        /// only be called on nodes with children, since SortChildren returns null otherwise.
        /// </summary>
        private void RadialLayout(Node<TreeLayoutData, object> node, double radius,
                                        double startAngle, double endAngle)
        {
            var delta = endAngle - startAngle;
            var half = delta / 2;
            var sectorAngle = node.Data.SectorAngle;

            double actSectorAngle = 0;
            foreach (var child in SortChildren(node))
            {
                var c = child.Data;

                // A child's share is its weight over the parent's. Weights 1414 and 2828 under a
                // parent of 4242 give shares 1/3 and 2/3 of the range.
                var sector = c.SectorAngle / sectorAngle;

                if (child.Children.Any())
                {
                    // The child's own range is exactly its slice of the parent's range, so
                    // grandchildren stay within their parent's wedge.
                    RadialLayout(child, radius + this.Settings.RadialSeparation, startAngle + actSectorAngle * delta, startAngle + (actSectorAngle + sector) * delta);
                }

                // The child sits on the middle of its slice. With range 0 to 2π and a first share
                // of 1/3, its angle is 0 + 0 + (1/3)·π = π/3, midway through 0 to 2π/3.
                this.SetPolarLocation(child, radius, startAngle + actSectorAngle * delta + sector * half);
                c.Angle = sector * delta;
                // actSectorAngle is the running sum of shares already used. Each next child's
                // slice starts where the previous one ended.
                actSectorAngle += sector;
            }
        }

        private void SetPolarLocation(
            Node<TreeLayoutData, object> node, double radius, double angle)
        {
            // Polar to cartesian around origin with the angle in radians. Because WPF's y axis
            // points down, increasing angles move clockwise on screen.
            node.Data.Location = new Point(
              origin.X + radius * Math.Cos(angle), origin.Y + radius * Math.Sin(angle));
            // Only the rectangle's position changes. Its size is kept, and the node's top-left
            // corner is what lands on the ring.
            node.BoundingRectangle = new Rect(node.Data.Location, node.BoundingRectangle.ToSize());
        }

        /// <summary>
        /// Lays Center's children in a row below it like LayoutDown, but switches subtrees deeper
        /// than startFromLevel to the Underneath layout, so deep levels become indented vertical
        /// lists.
        /// </summary>
        private void TipOverTree(IEnumerable<Node<TreeLayoutData, object>> down, int startFromLevel = 0)
        {
            this.SetChildrenDirection(Center, TreeDirection.Down, false);
            this.SetChildrenLayout(Center, ChildrenLayout.Default, false);
            // The first call gives every descendant the Default layout and the second overrides
            // levels beyond startFromLevel. Reversing them would wipe out the Underneath setting.
            this.SetChildrenLayout(Center, ChildrenLayout.Underneath, false, startFromLevel);
            double totalWidth = 0;
            foreach (var child in down)
            {
                child.Data.TreeDirection = TreeDirection.Down;
                var size = this.Measure(child, Size.Empty);
                totalWidth += size.Width + Settings.HorizontalSeparation;
            }

            totalWidth -= Settings.HorizontalSeparation;
            // The last child's measured box width is replaced by its shape's own width, so only
            // the last node, not its whole subtree, counts toward centering. Boxes 100, 80 and 150
            // wide, a 40-wide last shape and gaps of 20 give 370 − 150 + 40 = 260.
            totalWidth -= down.Last().Data.Size.Width;
            totalWidth += down.Last().AssociatedShape.ActualBounds.Width;

            // The row is centered on Center's middle using that adjusted width. down.Last() needs
            // at least one child, which the private Layout guarantees by returning early for a
            // childless Center.
            double rootLeft = Center.Data.Location.X + Center.Data.NodeSize.Width / 2 - totalWidth / 2;
            var actualTop = Center.Data.Location.Y + this.Settings.VerticalSeparation + Center.Data.NodeSize.Height;
            foreach (var child in down)
            {
                var childPoint = new Point(rootLeft, actualTop);
                this.Layout(child, childPoint);
                rootLeft += child.Data.Size.Width + this.Settings.HorizontalSeparation;
            }
        }
    }
}
