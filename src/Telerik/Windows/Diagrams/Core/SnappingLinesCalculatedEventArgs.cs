using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the data for the SnappingLinesCalculated event.
    /// </summary>
    public class SnappingLinesCalculatedEventArgs : EventArgs
    {
        /// <summary>
        /// Only code in this assembly raises the event, so handlers get these arguments but never
        /// build them.
        /// </summary>
        internal SnappingLinesCalculatedEventArgs(IEnumerable<VerticalSnappingLine> verticalSnappingLines, IEnumerable<HorizontalSnappingLine> horizontalSnappingLines)
        {
            // A null list becomes an empty one, so handlers can enumerate both properties without
            // a null check.
            this.VerticalSnappingLines = verticalSnappingLines ?? new List<VerticalSnappingLine>();
            this.HorizontalSnappingLines = horizontalSnappingLines ?? new List<HorizontalSnappingLine>();
        }
        /// <summary>
        /// Gets the vertical snapping lines that were found for the specified snapping items.
        /// </summary>
        public IEnumerable<VerticalSnappingLine> VerticalSnappingLines { get; private set; }

        /// <summary>
        /// Gets the horizontal snapping lines that were found for the specified snapping items.
        /// </summary>
        public IEnumerable<HorizontalSnappingLine> HorizontalSnappingLines { get; private set; }
    }
}
