namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents information about shape size, position, outline and etc.
    /// </summary>
    public class ShapeInfo
    {
        /// <summary>
        /// All values are fixed at construction because the setters are private, so a changed shape
        /// needs a new ShapeInfo.
        /// </summary>
        public ShapeInfo(Point position, Size size, double angle)
        {
            this.Position = position;
            this.Size = size;
            this.Angle = angle;
        }

        public Point Position { get; private set; }

        public Size Size { get; private set; }

        public double Angle { get; private set; }
    }
}
