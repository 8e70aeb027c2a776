// Part of the stand-in for the UI library's diagram: a horizontal line that moved items snap to, reaching over the items it joins.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class HorizontalSnappingLine
    {
        private readonly List<Tuple<Rect, Rect>> pairs = new List<Tuple<Rect, Rect>>();
        private double deltaX;

        public HorizontalSnappingLine(double coordinate)
        {
            this.Y = coordinate;
        }

        public double Y { get; private set; }

        public double Left
        {
            get { return this.pairs.Count == 0 ? this.Y : this.pairs.Min(p => Math.Min(p.Item1.Left + this.deltaX, p.Item2.Left)); }
        }

        public double Right
        {
            get { return this.pairs.Count == 0 ? this.Y : this.pairs.Max(p => Math.Max(p.Item1.Right + this.deltaX, p.Item2.Right)); }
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
            double shift = snapX;
            this.deltaX = double.IsNaN(shift) ? 0 : shift;
        }
    }
}
