using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// Represents a polyline visual element.
    /// </summary>
    public class Polyline : Shape
    {
        private List<PointF> points = new List<PointF>();

        /// <summary>
        /// Gets a list of <see cref="PointF"/> represents the points of the line.
        /// </summary>
        public List<PointF> Points
        {
            get
            {
                return this.points;
            }
        }

        protected override void PaintCore(IPaintingContext context)
        {
            // ToArray copies Points on every paint, so edits to the list show on the next repaint.
            using (Pen pen = this.GetStrokePen())
            {
                if (pen != null)
                {
                    context.DrawLines(this.points.ToArray(), pen);
                }
            }
        }
    }
}
