// Part of the stand-in for the UI library's diagram: a vertical line that moved items snap to, reaching over the items it joins.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class VerticalSnappingLine
    {
        private readonly List<Tuple<Rect, Rect>> pairs = new List<Tuple<Rect, Rect>>();
        private double deltaY;

        public VerticalSnappingLine(double coordinate)
        {
            this.X = coordinate;
        }

        public double X { get; private set; }

        public double Top
        {
            get { return this.pairs.Count == 0 ? this.X : this.pairs.Min(p => Math.Min(p.Item1.Top + this.deltaY, p.Item2.Top)); }
        }

        public double Bottom
        {
            get { return this.pairs.Count == 0 ? this.X : this.pairs.Max(p => Math.Max(p.Item1.Bottom + this.deltaY, p.Item2.Bottom)); }
        }

        public void AddSnappedPair(Rect dynamicBounds, Rect staticBounds)
        {
            this.pairs.Add(Tuple.Create(dynamicBounds, staticBounds));
        }

        /// <summary>
        /// The moved items' bounds follow the final snap.
        /// </summary>
        public void ApplySnap(double snapX, double snapY, double minimum, double maximum)
        {
            double shift = snapY;
            this.deltaY = double.IsNaN(shift) ? 0 : shift;
        }
    }
}
