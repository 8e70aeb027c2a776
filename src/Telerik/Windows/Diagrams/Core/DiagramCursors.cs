using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Provides Cursors used in Diagram.
    /// </summary>
    public static class DiagramCursors
    {
        /// <summary>
        /// These are only defaults, and every property can be reassigned. A tool copies its cursor
        /// in its constructor, for example PencilTool from Pencil. A tool built before a
        /// reassignment keeps the old cursor.
        /// </summary>
        static DiagramCursors()
        {
            // Only Panning, the two sizing cursors and Beam differ from the arrow. Pencil and Path
            // default to the arrow as well.
            Panning = Cursors.Hand;
            Pointer = Cursors.Arrow;
            Connection = Cursors.Arrow;
            Dragging = Cursors.Arrow;
            SizeNESW = Cursors.SizeNESW;
            SizeNWSE = Cursors.SizeNWSE;
            RectSelection = Cursors.Arrow;
            Rotation = Cursors.Arrow;
            Beam = Cursors.IBeam;
            Pencil = Cursors.Arrow;
            Path = Cursors.Arrow;
        }

        /// <summary>
        /// Gets or sets the pointer tool cursor.
        /// </summary>
        /// <value>
        /// The pointer.
        /// </value>
        public static Cursor Pointer { get; set; }

        /// <summary>
        /// Gets or sets the connection tool cursor.
        /// </summary>
        /// <value>
        /// The connection.
        /// </value>
        public static Cursor Connection { get; set; }

        /// <summary>
        /// Gets or sets the panning cursor.
        /// </summary>
        /// <value>
        /// The panning.
        /// </value>
        public static Cursor Panning { get; set; }

        /// <summary>
        /// Gets or sets the dragging cursor.
        /// </summary>
        /// <value>
        /// The dragging.
        /// </value>
        public static Cursor Dragging { get; set; }

        /// <summary>
        /// Gets or sets the rectangle selection cursor.
        /// </summary>
        /// <value>
        /// The rect selection.
        /// </value>
        public static Cursor RectSelection { get; set; }

        /// <summary>
        /// Gets or sets the cursor for north-east-south-west dragging.
        /// </summary>
        /// <value>
        /// The size nesw.
        /// </value>
        public static Cursor SizeNESW { get; set; }

        /// <summary>
        /// Gets or sets the cursor for north-west-south-east dragging.
        /// </summary>
        /// <value>
        /// The size nwse.
        /// </value>
        public static Cursor SizeNWSE { get; set; }

        /// <summary>
        /// Gets or sets the rotate cursor.
        /// </summary>
        /// <value>
        /// The rotation.
        /// </value>
        public static Cursor Rotation { get; set; }

        /// <summary>
        /// Gets or sets the beam cursor.
        /// </summary>
        /// <value>
        /// The beam.
        /// </value>
        public static Cursor Beam { get; set; }

        /// <summary>
        /// Gets or sets the pencil cursor.
        /// </summary>
        /// <value>
        /// The pencil.
        /// </value>
        public static Cursor Pencil { get; set; }

        /// <summary>
        /// Gets or sets the path cursor.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public static Cursor Path { get; set; }
    }
}
