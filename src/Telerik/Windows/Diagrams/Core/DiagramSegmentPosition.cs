namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a position of the segment as a point
    /// </summary>
    public struct DiagramSegmentPosition
    {
        private int x;
        private int y;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramSegmentPosition"/> struct.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public DiagramSegmentPosition(int x, int y)
            : this()
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramSegmentPosition"/> struct.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public DiagramSegmentPosition(double x, double y)
            : this()
        {
            // The casts truncate toward zero, so 2.9 becomes 2 and -0.5 becomes 0.
            // SegmentationService corrects the negative case itself.
            this.x = (int)x;
            this.y = (int)y;
        }

        /// <summary>
        /// Gets or sets The x coordinate.
        /// </summary>
        public int X 
        { 
            get 
            { 
                return this.x; 
            }

            set 
            { 
                this.x = value; 
            } 
        }
        
        /// <summary>
        /// Gets or sets The y coordinate.
        /// </summary>
        public int Y 
        { 
            get 
            { 
                return this.y;
            } 
            
            set 
            { 
                this.y = value; 
            } 
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var otherPosition = (DiagramSegmentPosition)obj;
            // Equality is by X and Y only. The grid dictionary in SegmentationService relies on
            // this to find an existing cell from a freshly built position.
            if (this.x == otherPosition.x)
            {
                return this.y == otherPosition.y;
            }

            return false;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            Point point = new Point(this.X, this.Y);
            return point.ToString();
        }
    }
}
