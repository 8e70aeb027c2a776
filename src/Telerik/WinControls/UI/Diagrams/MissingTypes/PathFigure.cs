/*
 * Stores the data of one path figure: a start point, a collection of segments, and closed and
 * filled flags. All four are plain properties with no validation or change notification.
 */
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.MissingTypes
{
    public sealed class PathFigure
    {
        private PathSegmentCollection pathSegments;
        private bool isClosed;
        /// <summary>
        /// New figures are filled by default, while IsClosed starts false.
        /// </summary>
        private bool isFilled = true;
        private Point startPoint = new Point(0, 0);

        public PathFigure()
        {
            // The collection starts empty, so Segments is not null unless a caller assigns null
            // through the setter.
            this.pathSegments = new PathSegmentCollection();
        }

        public PathSegmentCollection Segments
        {
            get
            {
                return this.pathSegments;
            }

            set
            {
                // Replaces the whole collection reference; the old collection is dropped, not
                // merged.
                this.pathSegments = value;
            }
        }

        public bool IsClosed
        {
            get
            {
                return this.isClosed;
            }

            set
            {
                this.isClosed = value;
            }
        }

        public bool IsFilled
        {
            get
            {
                return this.isFilled;
            }

            set
            {
                this.isFilled = value;
            }
        }

        public Point StartPoint
        {
            get
            {
                return this.startPoint;
            }

            set
            {
                this.startPoint = value;
            }
        }
    }
}
