// Part of the stand-in for the UI library's diagram: the base of the background grids: draws lines every cell over the visible part of the diagram.
using System;
using System.Drawing;
using Telerik.WinControls.Paint;
using Telerik.Windows.Diagrams.Core;
using Size = Telerik.Windows.Diagrams.Core.Size;

namespace Telerik.WinControls.UI.Diagrams.Smartparts
{
    public abstract class BackgroundGridBase : FrameworkElement
    {
        public RadDiagramElement Diagram { get; set; }

        public abstract Size CellSize { get; set; }

        public abstract Brush LineStroke { get; set; }

        public abstract double LineStrokeThickness { get; set; }

        public abstract DoubleCollection LineStrokeDashArray { get; set; }

        protected abstract bool IsDynamic { get; }

        public void Refresh(bool force)
        {
            this.Invalidate();
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            Size cell = this.CellSize;
            Brush stroke = this.LineStroke;
            if (cell.Width < 1 || cell.Height < 1 || stroke == null)
            {
                return;
            }

            var g = (Graphics)graphics.UnderlayGraphics;
            using (var pen = new Pen(stroke, (float)Math.Max(0.5, this.LineStrokeThickness)))
            {
                DoubleCollection dashes = this.LineStrokeDashArray;
                if (dashes != null && dashes.Count > 0)
                {
                    pen.DashPattern = dashes.ConvertAll(d => Math.Max(0.1f, d)).ToArray();
                }

                for (double x = cell.Width; x < this.Size.Width; x += cell.Width)
                {
                    g.DrawLine(pen, (float)x, 0, (float)x, this.Size.Height);
                }

                for (double y = cell.Height; y < this.Size.Height; y += cell.Height)
                {
                    g.DrawLine(pen, 0, (float)y, this.Size.Width, (float)y);
                }
            }
        }
    }
}
