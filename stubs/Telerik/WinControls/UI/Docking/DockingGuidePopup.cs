// Part of the stand-in for the UI library: one docking guide: an arrow button at an edge of the dock, or the cross of
// five buttons (four sides and the middle) over the drop target; it tells which of its positions a screen point is on.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class DockingGuidePopup : Form
    {
        private static readonly AllowedDockPosition[] Sides = { AllowedDockPosition.Left, AllowedDockPosition.Top, AllowedDockPosition.Right, AllowedDockPosition.Bottom };
        private static readonly AllowedDockPosition[] DocumentSides = { AllowedDockPosition.LeftDocument, AllowedDockPosition.TopDocument, AllowedDockPosition.RightDocument, AllowedDockPosition.BottomDocument };
        private readonly DockingGuidesTemplate template;

        public DockingGuidePopup(DragDropService service, DockingGuidesPosition position)
        {
            Service = service;
            Position = position;
            template = service.DockManager.DockingGuidesTemplate;
            AllowedDockPosition = position == DockingGuidesPosition.Center ? AllowedDockPosition.All : Sides[(int)position];
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = template.GuideBackColor;
        }

        protected override bool ShowWithoutActivation => true;

        public DragDropService Service { get; }

        public DockingGuidesPosition Position { get; }

        public AllowedDockPosition AllowedDockPosition { get; set; }

        /// <summary>One button at an edge; three by three cells for the centre cross.</summary>
        public Size DisplaySize => new Size(template.GuideSize * Cells, template.GuideSize * Cells);

        private int Cells => Position == DockingGuidesPosition.Center ? 3 : 1;

        public void Display(Point location)
        {
            Bounds = new Rectangle(location, DisplaySize);
            if (!Visible) Show();
            Invalidate();
        }

        public void BringToFront(bool activate)
        {
            BringToFront();
        }

        /// <summary>The position under the screen point (empty off the guide or on a position it does not offer).</summary>
        public DockingGuideHitTest HitTest(Point screenPoint)
        {
            if (!Visible || !Bounds.Contains(screenPoint)) return DockingGuideHitTest.Empty;
            if (Position != DockingGuidesPosition.Center)
                return (AllowedDockPosition & Sides[(int)Position]) != 0 ? new DockingGuideHitTest(Position, (DockPosition)Position, false) : DockingGuideHitTest.Empty;
            int column = (screenPoint.X - Left) / template.GuideSize, row = (screenPoint.Y - Top) / template.GuideSize;
            int side = column == 0 && row == 1 ? 0 : column == 1 && row == 0 ? 1 : column == 2 && row == 1 ? 2 : column == 1 && row == 2 ? 3 : -1;
            if (side < 0)
                return column == 1 && row == 1 && (AllowedDockPosition & AllowedDockPosition.Fill) != 0 ? new DockingGuideHitTest(Position, DockPosition.Fill, null) : DockingGuideHitTest.Empty;
            if ((AllowedDockPosition & Sides[side]) != 0) return new DockingGuideHitTest(Position, (DockPosition)side, false);
            return (AllowedDockPosition & DocumentSides[side]) != 0 ? new DockingGuideHitTest(Position, (DockPosition)side, true) : DockingGuideHitTest.Empty;
        }

        // Each offered position is a button with an arrow pointing its way (a square in the middle for Fill).
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = template.GuideSize, half = size / 2, arrow = size / 4;
            Point[] cells = Position == DockingGuidesPosition.Center ? new[] { new Point(0, 1), new Point(1, 0), new Point(2, 1), new Point(1, 2), new Point(1, 1) } : new[] { Point.Empty };
            using (var brush = new SolidBrush(template.GuideArrowColor))
            {
                for (int i = 0; i < cells.Length; i++)
                {
                    int way = cells.Length == 1 ? (int)Position : i;
                    var bit = way == 4 ? AllowedDockPosition.Fill : Sides[way] | DocumentSides[way];
                    if ((AllowedDockPosition & bit) == 0) continue;
                    var cell = new Rectangle(cells[i].X * size, cells[i].Y * size, size - 1, size - 1);
                    e.Graphics.DrawRectangle(Pens.Gray, cell);
                    var c = new Point(cell.X + half, cell.Y + half);
                    if (way == 4) { e.Graphics.FillRectangle(brush, c.X - arrow, c.Y - arrow, 2 * arrow, 2 * arrow); continue; }
                    var dir = new[] { new Size(-1, 0), new Size(0, -1), new Size(1, 0), new Size(0, 1) }[way];
                    var tip = new Point(c.X + dir.Width * arrow, c.Y + dir.Height * arrow);
                    var back = new Point(c.X - dir.Width * arrow, c.Y - dir.Height * arrow);
                    e.Graphics.FillPolygon(brush, new[] { tip, new Point(back.X + dir.Height * arrow, back.Y + dir.Width * arrow), new Point(back.X - dir.Height * arrow, back.Y - dir.Width * arrow) });
                }
            }
        }
    }
}
