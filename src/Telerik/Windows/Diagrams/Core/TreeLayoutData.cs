using System.Windows;
using Telerik.Windows.Diagrams.Core.Layout;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Data that <see cref="TreeLayout"/> accepts as node data.
    /// </summary>
    public sealed class TreeLayoutData
    {
        /// <summary>
        /// Gets or sets the tree direction - relevant for directed trees.
        /// </summary>
        public TreeDirection TreeDirection { get; set; }

        /// <summary>
        /// Gets or sets the location ( in real/global/component coordinates) of the data.
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// Gets or sets the type of layout this node children should be arranged.
        /// </summary>
        public ChildrenLayout ChildrenLayout { get; set; }

        /// <summary>
        /// Gets or sets the size of the data in real world coordinates.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the size of the associated node/the distance between parent-child if this node is the source.
        /// </summary>
        public Size NodeSize { get; set; }

        /// <summary>
        /// Gets or sets the angle of the sector this node children are in/should be located.
        /// </summary>
        public double SectorAngle { get; set; }

        /// <summary>
        /// Gets or sets the angle between this node and its parent. This is not the angle between the axe and the connection,
        /// but a higher measure which can supports equal sectors for each children node (for unequal sizes of the shapes, this
        /// will lead to a better result, if the angle is the angle between the nodes, the computed sector size could be wrong).
        /// </summary>
        public double AngleToParent { get; set; }

        /// <summary>
        /// Gets or sets the angle of a radial tree.
        /// </summary>
        public double Angle { get; set; }

        /// <summary>
        /// Gets or sets the level of the node (the distance to the root).
        /// </summary>
        public int Level { get; set; }
    }
}
