// Part of the stand-in for the UI library's diagram: the layer that shows the handles of the selected connection.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class ConnectionManipulationAdorner : DiagramAdornerBase
    {
        private List<IConnection> connections = new List<IConnection>();

        public void Update(IEnumerable<object> items, bool isValid)
        {
            this.connections = isValid && items != null ? items.OfType<IConnection>().ToList() : new List<IConnection>();
            this.Invalidate();
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            var g = (Graphics)graphics.UnderlayGraphics;
            foreach (IConnection connection in this.connections)
            {
                foreach (Telerik.Windows.Diagrams.Core.Point point in ConnectionUtilities.AllPoints(connection))
                {
                    PointF p = this.ToSurface(point);
                    g.FillRectangle(Brushes.White, p.X - 4, p.Y - 4, 8, 8);
                    g.DrawRectangle(Pens.SteelBlue, p.X - 4, p.Y - 4, 8, 8);
                }
            }
        }
    }
}
