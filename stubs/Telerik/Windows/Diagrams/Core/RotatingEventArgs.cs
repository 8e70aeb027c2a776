// Part of the stand-in for the UI library's diagram: the data of a rotation of items (old and new angle, mouse place, adorner shift).
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class RotatingEventArgs : ItemsManipulationEventArgs
    {
        public RotatingEventArgs(IEnumerable<IDiagramItem> items, double oldAngle, double newAngle, Point mousePosition, Point adornerOffset)
            : base(items, mousePosition)
        {
            this.OldAngle = oldAngle;
            this.NewAngle = newAngle;
            this.AdornerOffset = adornerOffset;
        }

        public double OldAngle { get; private set; }

        public double NewAngle { get; private set; }

        public Point AdornerOffset { get; private set; }
    }
}
