namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using Telerik.WinControls.UI.Diagrams;

    /// <summary>
    /// Represents drawing event data
    /// </summary>
    public class DrawingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the DrawingEventArgs class
        /// </summary>
        /// <param name="shape">The drawn shape</param>
        /// <param name="anchorPoints">The anchor points</param>
        /// <param name="controlPoints">The control points</param>
        public DrawingEventArgs(IGeometryShape shape, IEnumerable<Point> anchorPoints, IEnumerable<Point> controlPoints, bool isCompleted, bool isUndoable, string toolName)
        {
            // The point sequences are stored as given, not copied. When passed to
            // DrawingToolSegment.GetSegments, anchors and controls pair up by index.
            this.Shape = shape;
            this.AnchorPoints = anchorPoints;
            this.ControlPoints = controlPoints;
            this.IsCompleted = isCompleted;
            this.IsUndoable = isUndoable;
            this.ToolName = toolName;
        }

        /// <summary>
        /// Gets the anchor points represented as <see cref="Point"/> instances
        /// </summary>
        public IEnumerable<Point> AnchorPoints { get; private set; }

        /// <summary>
        /// Gets the control points represented as <see cref="Point"/> instances
        /// </summary>
        public IEnumerable<Point> ControlPoints { get; private set; }

        /// <summary>
        /// Gets the shape that is being drawn
        /// </summary>
        public IGeometryShape Shape { get; private set; }

        /// <summary>
        /// Gets a System.Boolean value indicating whether the drawing has ended
        /// </summary>
        public bool IsCompleted { get; private set; }

        /// <summary>
        /// Gets a System.Boolean value indicating whether the drawing could be undone
        /// </summary>
        public bool IsUndoable { get; private set; }

        /// <summary>
        /// Gets the name of the tool triggereing the event
        /// </summary>
        public string ToolName { get; private set; }
    }
}
