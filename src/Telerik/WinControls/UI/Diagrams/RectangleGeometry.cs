/*
 * Wraps one floating-point rectangle as a diagram core geometry, returned through Rect exactly as
 * it was last set.
 */
using System.Drawing;
using System.Windows;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// Represents a rectangle from which shapes can be created.
    /// </summary>
    public sealed class RectangleGeometry : Telerik.Windows.Diagrams.Core.Geometry
    {
        /// <summary>
        /// Empty until Rect is assigned; the setter makes no size checks.
        /// </summary>
        private RectangleF rect = RectangleF.Empty;

        public RectangleGeometry()
            : base()
        {
        }

        public RectangleF Rect
        {
            get
            {
                return this.rect;
            }
            set
            {
                this.rect = value;
            }
        }
    }
}
