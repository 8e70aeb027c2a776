/*
 * Draws a filled and outlined rectangle at the element's origin. It measures to a square when both
 * dimensions are finite.
 */
using System;
using System.Drawing;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// Represents a rectangle visual element.
    /// </summary>
    public class Rectangle : Shape
    {
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            float width = availableSize.Width;
            float height = availableSize.Height;

            // With no size constraint at all, the shape measures to StrokeThickness on each side.
            if (float.IsInfinity(width) && float.IsInfinity(height))
            {
                return new SizeF((float)this.StrokeThickness, (float)this.StrokeThickness);
            }
            else if (float.IsInfinity(width) || float.IsInfinity(height))
            {
                width = Math.Min(width, height);
            }
            else
            {
                // With finite bounds, the width shrinks to the smaller side. For example, 100x40
                // available gives 40x40. When exactly one side is infinite, the finite value
                // survives as the width and the height stays infinite.
                width = Math.Min(width, height);
            }

            return new SizeF(width, height);
        }

        protected override void PaintCore(IPaintingContext context)
        {
            // In AutoSize mode, each side is reduced by one pixel (never below 0) so that the
            // outline drawn at the far edge stays inside the element.
            Size size = this.AutoSize ? new Size(Math.Max(0, this.Size.Width - 1), Math.Max(0, this.Size.Height - 1)) : this.Size;
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(Point.Empty, size);
            if (this.Fill != null)
            {
                context.FillRectangle(rect, this.Fill);
            }

            using (Pen pen = this.GetStrokePen())
            {
                if (pen != null)
                {
                    context.DrawRectangle(rect, pen);
                }
            }
        }
    }
}
