namespace Telerik.Windows.Documents.Core.Imaging.Jpeg2000
{
    /// <summary>
    /// Provides information for a JPEG 2000 image.
    /// </summary>
    internal class Jpeg2000ImageInfo
    {
        /// <summary>
        /// Gets and sets the width of the image.
        /// </summary>
        public int Width
        {
            // No range check is made; the value is stored as given.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the height of the image.
        /// </summary>
        public int Height
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the color space of the image.
        /// </summary>
        public Jpeg2000ColorSpace ColorSpace
        {
            // The color space is kept apart from the component count, and no check ties the two
            // together.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the number of the color components of the image.
        /// </summary>
        public int NumberOfComponents
        {
            // Nothing here requires this count to be positive.
            get;
            set;
        }
    }
}
