namespace Telerik.Windows.Diagrams.Core
{
    using System.Drawing;
    using Telerik.WinControls.UI.Diagrams;

    /// <summary>
    /// Represents the drawing attributes, that will be used to draw the shape.
    /// </summary>
    public class DrawingShapeInfo
    {
        /// <summary>
        /// Gets or sets the stroke color
        /// </summary>
        public System.Drawing.Brush Stroke { get; set; }

        /// <summary>
        /// Gets or sets the stroke thickness
        /// </summary>
        public double StrokeThickness { get; set; }

        /// <summary>
        /// Gets or sets the fill
        /// </summary>
        public System.Drawing.Brush Fill { get; set; }

        /// <summary>
        /// Gets or sets a value determining whether the shape is closed
        /// </summary>
        public bool IsShapeClosed { get; set; }

        /// <summary>
        /// Gets or sets a value determining whether the shape is filled
        /// </summary>
        public bool IsShapeFilled { get; set; }

        /// <summary>
        /// Gets or sets the fill rule
        /// </summary>
        public FillRule FillRule { get; set; }
    }
}
