// Part of the stand-in for the UI library's diagram: the base of the drawn shapes (line, path, rectangle): fill, stroke and dash.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; } = 1;

        public DoubleCollection StrokeDashArray { get; set; }

        protected Pen GetStrokePen()
        {
            if (this.Stroke == null || this.StrokeThickness <= 0)
            {
                return null;
            }

            Pen pen = new Pen(this.Stroke, (float)this.StrokeThickness);
            if (this.StrokeDashArray != null && this.StrokeDashArray.Count > 0)
            {
                float[] pattern = new float[this.StrokeDashArray.Count];
                for (int i = 0; i < pattern.Length; i++)
                {
                    pattern[i] = System.Math.Max(0.1f, this.StrokeDashArray[i]);
                }

                pen.DashPattern = pattern;
            }

            return pen;
        }
    }
}
