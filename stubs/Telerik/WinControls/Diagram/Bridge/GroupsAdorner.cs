// Part of the stand-in for the UI library's diagram: the layer that outlines the selected groups.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.Diagram.Bridge
{
    /// <summary>
    /// Keeps each group reported through Updated once and, when painted, outlines every selected
    /// one with a grey dashed rectangle around its items' enclosing bounds in surface coordinates;
    /// Clear forgets them all.
    /// </summary>
    public class GroupsAdorner : DiagramAdornerBase
    {
        private readonly List<IGroup> groups = new List<IGroup>();

        public void Updated(IGroup group)
        {
            if (!this.groups.Contains(group))
            {
                this.groups.Add(group);
            }

            this.Invalidate();
        }

        public void Clear()
        {
            this.groups.Clear();
            this.Invalidate();
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            var g = (Graphics)graphics.UnderlayGraphics;
            using (var pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
            {
                foreach (IGroup group in this.groups.Where(gr => gr.IsSelected))
                {
                    Telerik.Windows.Diagrams.Core.Rect bounds = group.Items.OfType<IDiagramItem>().GetEnclosingBounds();
                    if (!bounds.IsEmpty)
                    {
                        PointF topLeft = this.ToSurface(new Telerik.Windows.Diagrams.Core.Point(bounds.Left, bounds.Top));
                        PointF bottomRight = this.ToSurface(new Telerik.Windows.Diagrams.Core.Point(bounds.Right, bounds.Bottom));
                        g.DrawRectangle(pen, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
                    }
                }
            }
        }
    }
}
