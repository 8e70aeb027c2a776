// Part of the stand-in for the UI library's diagram: the base of the tools that use the primary mouse button: finds the item and connector under the pressed point.
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public abstract class PrimaryMouseToolBase : ToolBase, IMouseListener, IKeyboardListener
    {
        protected PrimaryMouseToolBase(string name)
            : base(name)
        {
        }

        protected IDiagramItem HitItem { get; set; }

        protected IConnector ActiveConnector { get; set; }

        protected Point? InitialPoint { get; set; }

        public override bool MouseDown(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            this.ActiveConnector = this.Graph.ActiveConnector;
            this.HitItem = this.ServiceLocator.HitTestService.GetTopItemNearPoint(e.TransformedPoint, DiagramConstants.SelectionHitTestRadius);
            return this.HitItem != null || this.ActiveConnector != null;
        }
    }
}
