/*
 * Immutable event data that pairs the previous offset with the new offset, both fixed by the
 * constructor.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System;

    public class OffsetEventArgs : EventArgs
    {
        public OffsetEventArgs(Point oldOffset, Point newOffset)
        {
            this.OldOffset = oldOffset;
            this.NewOffset = newOffset;
        }

        public Point OldOffset { get; private set; }

        public Point NewOffset { get; private set; }
    }
}
