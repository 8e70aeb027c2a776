// Part of the stand-in for the UI library's diagram: the toolbox, a list of shapes (rectangle, rounded rectangle, ellipse, triangle, diamond), each drawn as its outline over its name.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Shapes;

namespace Telerik.WinControls.UI
{
    public class RadDiagramToolbox : RadListView
    {
        public RadDiagramToolbox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 48;
            ViewType = ListViewType.IconsView;
            Add("Rectangle", Path(p => p.AddRectangle(new RectangleF(0, 0, 60, 30))));
            Add("Rounded rectangle", new RoundRectShape(6));
            Add("Ellipse", Path(p => p.AddEllipse(new RectangleF(0, 0, 60, 30))));
            Add("Triangle", Path(p => p.AddPolygon(new[] { new PointF(30, 0), new PointF(60, 30), new PointF(0, 30) })));
            Add("Diamond", Path(p => p.AddPolygon(new[] { new PointF(30, 0), new PointF(60, 15), new PointF(30, 30), new PointF(0, 15) })));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            var item = Items[e.Index] as DiagramListViewDataItem;
            var shapeBounds = new RectangleF(e.Bounds.X + 6, e.Bounds.Y + 6, 48, e.Bounds.Height - 12);
            if (item != null && item.Shape != null)
            {
                using (GraphicsPath outline = item.Shape.CreatePath(new RectangleF(0, 0, shapeBounds.Width, shapeBounds.Height)))
                using (var brush = new SolidBrush(Color.FromArgb(37, 160, 218)))
                {
                    RectangleF drawn = outline.GetBounds();
                    using (var fit = new Matrix())
                    {
                        // Scale the outline into the icon area, whatever size its path was made at.
                        fit.Translate(shapeBounds.X, shapeBounds.Y);
                        fit.Scale(shapeBounds.Width / Math.Max(1, drawn.Width), shapeBounds.Height / Math.Max(1, drawn.Height));
                        fit.Translate(-drawn.X, -drawn.Y);
                        outline.Transform(fit);
                    }

                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.FillPath(brush, outline);
                }
            }

            TextRenderer.DrawText(e.Graphics, Items[e.Index].Text, e.Font, new Rectangle(e.Bounds.X + 60, e.Bounds.Y, e.Bounds.Width - 60, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }

        private void Add(string name, GraphicsPath path)
        {
            Add(name, new PathElementShape(path, null) { Bounds = path.GetBounds() });
        }

        private void Add(string name, ElementShape shape)
        {
            // Insert, as the collection's Add(params object[]) would take the item for a row of values.
            Items.Insert(Items.Count, new DiagramListViewDataItem { Key = name, Text = name, Shape = shape });
        }

        private static GraphicsPath Path(Action<GraphicsPath> build)
        {
            var path = new GraphicsPath();
            build(path);
            return path;
        }
    }
}
