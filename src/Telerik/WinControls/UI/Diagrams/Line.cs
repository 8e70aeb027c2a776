/*
 * Draws a straight segment between (X1,Y1) and (X2,Y2). Normally it strokes the segment through
 * the painting context. When TopMost is set, it paints directly onto the host control's window
 * device context with an XOR pattern brush instead. Each TopMost paint first inverts previousRect
 * again to erase the old mark, then inverts the new rectangle. Hiding the element also erases the
 * last mark and clears previousRect. PaintCore sets orientation, and CreateHalftoneBrush reads it
 * to decide which way the dash pattern runs.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// Represents a line visual element.
    /// </summary>
    public sealed class Line : Shape
    {
        /// <summary>
        /// Set in the TopMost branch of PaintCore before any brush is built. It stays null for a
        /// diagonal line, which then gets the row-based pattern.
        /// </summary>
        Orientation? orientation;
        /// <summary>
        /// The rectangle last inverted on screen. Inverting it a second time restores the pixels
        /// underneath, so it must be erased before a new one is drawn.
        /// </summary>
        System.Drawing.Rectangle? previousRect;

        /// <summary>
        /// Gets or sets the X1 coordinate of this Line.
        /// </summary>
        public double X1
        {
            get
            {
                return this.x1;
            }
            set
            {
                // The value is stored as a float, so the double setter narrows it. The same holds
                // for Y1, X2 and Y2.
                this.x1 = (float)value;
            }
        }

        private float x1;

        /// <summary>
        /// Gets or sets the Y1 coordinate of this Line.
        /// </summary>
        public double Y1
        {
            get
            {
                return this.y1;
            }
            set
            {
                this.y1 = (float)value;
            }
        }

        private float y1;

        /// <summary>
        /// Gets or sets the X2 coordinate of this Line.
        /// </summary>
        public double X2
        {
            get
            {
                return this.x2;
            }
            set
            {
                this.x2 = (float)value;
            }
        }

        private float x2;

        /// <summary>
        /// Gets or sets the Y2 coordinate of this Line.
        /// </summary>
        public double Y2
        {
            get
            {
                return this.y2;
            }
            set
            {
                this.y2 = (float)value;
            }
        }

        private float y2;

        public bool TopMost { get; set; }

        protected override void PaintCore(IPaintingContext context)
        {
            if (this.TopMost)
            {
                // Draw the rectangle as ink, using the exclusive-or of its border.
                this.orientation = null;
                if (this.x1 == this.x2)
                {
                    this.orientation = Orientation.Vertical;
                }

                // When both coordinates match (a single point), Horizontal wins because this check
                // runs last.
                if (this.y1 == this.y2)
                {
                    this.orientation = Orientation.Horizontal;
                }

                // Bounding box of the two endpoints, with each side at least StrokeThickness so
                // that axis-aligned lines still have area. For example, (10,5)-(10,40) with
                // thickness 2 gives X=10, Y=5, width 2, height 35. The int casts truncate.
                System.Drawing.Rectangle newRect = new System.Drawing.Rectangle((int)Math.Min(this.x1, this.x2), (int)Math.Min(this.y1, this.y2), (int)Math.Max(this.StrokeThickness, Math.Abs(this.x2 - this.x1)), (int)Math.Max(this.StrokeThickness, Math.Abs(this.y2 - this.y1)));

                // Inverting the old rectangle again removes it before the new one is drawn.
                // Skipping this would leave stale marks on the control.
                if (this.previousRect.HasValue)
                {
                    this.DrawHalftoneLine(this.ElementTree.Control, this.previousRect.Value);
                }

                this.DrawHalftoneLine(this.ElementTree.Control, newRect);

                this.previousRect = newRect;
                return;
            }

            // When GetStrokePen returns null, nothing is drawn.
            using (Pen pen = this.GetStrokePen())
            {
                if (pen != null)
                {
                    context.DrawLine(new PointF(this.x1, this.y1), new PointF(this.x2, this.y2), pen);
                }
            }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // When the element becomes Collapsed or Hidden, its last XOR mark is erased and
            // forgotten, so a later paint does not invert an area that is no longer marked.
            if (e.Property == RadElement.VisibilityProperty && (ElementVisibility)e.NewValue != ElementVisibility.Visible)
            {
                if (this.previousRect.HasValue)
                {
                    this.DrawHalftoneLine(this.ElementTree.Control, this.previousRect.Value);
                    this.previousRect = null;
                }
            }
        }

        private IntPtr CreateHalftoneBrush()
        {
            // An 8x8 pattern at 4 bytes per pixel (32 bpp) is 256 bytes. Pixels that do not match
            // the dash pattern stay zero.
            byte[] brushBitmap = new byte[8 * 8 * 4];
            for (int i = 0; i < 8 * 8 * 4; i += 4)
            {
                int pixel;
                // pixel is the column for horizontal lines, so dashes vary along x. Otherwise it
                // is the row. For example, i=44 is pixel 11: column 3, row 1.
                if (this.orientation == Orientation.Horizontal)
                {
                    pixel = (i / 4) % 8;
                }
                else
                {
                    pixel = (i / 4) / 8;
                }

                if (this.MatchesDashPattern(pixel))
                {
                    brushBitmap[i + 0] = 80;
                    brushBitmap[i + 1] = 80;
                    brushBitmap[i + 2] = 80;
                    brushBitmap[i + 3] = 80;
                }
            }

            IntPtr brushBitmapPtr = NativeMethods.CreateBitmap(8, 8, 1, 32, brushBitmap);

            NativeMethods.LOGBRUSH lbrush = new NativeMethods.LOGBRUSH();
            // With BS_PATTERN, lbHatch holds the bitmap handle the brush tiles.
            lbrush.lbStyle = 3; // BS_PATTERN
            lbrush.lbHatch = brushBitmapPtr;

            // The caller owns the returned brush and must delete it, as DrawHalftoneLine does.
            IntPtr newBrush = NativeMethods.CreateBrushIndirect(lbrush);
            NativeMethods.DeleteObject(new HandleRef(null, brushBitmapPtr));
            return newBrush;
        }

        /// <summary>
        /// Treats StrokeDashArray as alternating dash and gap lengths. It returns true inside an
        /// even-index (dash) entry, false inside a gap, and true past the total length or when the
        /// array is empty. For example, with [2,3], pixels 0–1 are true, 2–4 false and 5–7 true.
        /// The pattern does not repeat within the 8 pixels.
        /// </summary>
        private bool MatchesDashPattern(int pixel)
        {
            double offset = 0;
            for (int i = 0; i < this.StrokeDashArray.Count; i++)
            {
                if (offset <= pixel && pixel < offset + this.StrokeDashArray[i])
                {
                    return i % 2 == 0;
                }

                offset += this.StrokeDashArray[i];
            }

            return true;
        }

        private void DrawHalftoneLine(System.Windows.Forms.Control canvasControl, System.Drawing.Rectangle rectangle)
        {
            IntPtr windowHandle = canvasControl.Handle;
            DrawHalftoneLine(windowHandle, rectangle, canvasControl);
        }

        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        private void DrawHalftoneLine(IntPtr windowHandle, System.Drawing.Rectangle rectangle, System.Windows.Forms.Control managedBase)
        {
            // Takes a cached DC for the whole window. DCX_LOCKWINDOWUPDATE permits drawing even
            // while the window is locked by LockWindowUpdate.
            IntPtr dc = NativeMethods.GetDCEx(new HandleRef(managedBase, windowHandle), NativeMethods.NullHandleRef, NativeMethods.DCX_CACHE | NativeMethods.DCX_LOCKWINDOWUPDATE);
            IntPtr hbr = CreateHalftoneBrush();
            IntPtr prev = NativeMethods.SelectObject(new HandleRef(managedBase, dc), new HandleRef(null, hbr));
            // PATINVERT XORs the brush with the screen, so repeating the same call on the same
            // rectangle undoes it.
            NativeMethods.PatBlt(new HandleRef(managedBase, dc), rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, NativeMethods.PATINVERT);
            // The previous brush is selected back before deleting ours, because a GDI object
            // should not be deleted while selected into a DC. The DC is released last.
            NativeMethods.SelectObject(new HandleRef(managedBase, dc), new HandleRef(null, prev));
            NativeMethods.DeleteObject(new HandleRef(null, hbr));
            NativeMethods.ReleaseDC(new HandleRef(managedBase, windowHandle), new HandleRef(null, dc));
        }
    }
}
