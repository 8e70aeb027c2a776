// Part of the stand-in for the UI library's diagram: the layer that shows the snapping lines while items are moved.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class AlignmentAdorner : DiagramAdornerBase
    {
        private List<Telerik.Windows.Diagrams.Core.Rect> lines = new List<Telerik.Windows.Diagrams.Core.Rect>();

        public void DrawAligningLines(IEnumerable<Telerik.Windows.Diagrams.Core.Rect> logicalLines)
        {
            this.lines = logicalLines == null ? new List<Telerik.Windows.Diagrams.Core.Rect>() : logicalLines.ToList();
            this.Invalidate();
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            var g = (Graphics)graphics.UnderlayGraphics;
            foreach (Telerik.Windows.Diagrams.Core.Rect line in this.lines)
            {
                PointF start = this.ToSurface(new Telerik.Windows.Diagrams.Core.Point(line.Left, line.Top));
                PointF end = this.ToSurface(new Telerik.Windows.Diagrams.Core.Point(line.Right, line.Bottom));
                g.DrawLine(Pens.OrangeRed, start, end);
            }
        }
    }
}
