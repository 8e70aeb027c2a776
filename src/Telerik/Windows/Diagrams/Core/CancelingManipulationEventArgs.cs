/*
 * Cancelable event data that carries a mouse position, which only a constructor can set; the
 * parameterless constructor leaves it unassigned.
 */
namespace Telerik.Windows.Diagrams.Core
{
    public class CancelingManipulationEventArgs : CancelingEventArgs
    {
        public CancelingManipulationEventArgs()
        {
        }

        public CancelingManipulationEventArgs(Point mousePosition)
        {
            this.MousePosition = mousePosition;
        }

        public Point MousePosition { get; private set; }
    }
}
