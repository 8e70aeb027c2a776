namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Represents a result of copy/paste/drag&amp;drop actions
    /// </summary>
    public class DataTransferResult
    {
        /// <summary>
        /// Initializes a new instance of the DataTransferResult class
        /// </summary>
        public DataTransferResult()
        {
            // ShapeSize is the only member given a start value. Size.Empty is 0 by 0. DiagramId,
            // Items, SerializedDiagram, Image and Text stay null until a caller sets them.
            this.ShapeSize = Size.Empty;
        }

        /// <summary>
        /// Gets ID of the diagram
        /// </summary>
        public string DiagramId { get; set; }

        /// <summary>
        /// Gets the collection of items
        /// </summary>
        public IEnumerable<IDiagramItem> Items { get; set; }

        /// <summary>
        /// Gets the original size of the shape
        /// </summary>
        public Size ShapeSize { get; set; }

        /// <summary>
        /// Gets or sets the serialized diagram
        /// </summary>
        public string SerializedDiagram { get; set; }

        /// <summary>
        /// Gets or sets the image that represents the exported data
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        /// <summary>
        /// Gets or sets the text that represents the exported data
        /// </summary>
        public System.String Text { get; set; }
    }
}
