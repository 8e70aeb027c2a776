/*
 * Wraps a Windows Forms mouse event, copying its button, click count, position and wheel delta,
 * and adds a Handled flag that starts false. GetPosition returns that copied location whatever
 * object is passed, so the point stays in the coordinates of the original event.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI.Diagrams.MissingTypes;

namespace Telerik.WinControls.UI.Diagrams
{
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.Windows.Diagrams.Core;
    using Telerik.WinControls.UI.Diagrams.MissingTypes;
    using Point = Telerik.Windows.Diagrams.Core.Point;

    public class RadMouseEventArgs : MouseEventArgs
    {
        private bool handled;

        public RadMouseEventArgs(MouseEventArgs args)
            : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {

        }

        public bool Handled
        {
            get
            {
                return this.handled;
            }
            set
            {
                this.handled = value;
            }
        }

        public System.Drawing.Point GetPosition(RadObject obj)
        {
            return Location;
        }
    }
}
