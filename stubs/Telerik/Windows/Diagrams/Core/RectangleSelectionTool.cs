// Part of the stand-in for the UI library's diagram: the tool that selects the items inside a rectangle dragged on the surface.
namespace Telerik.Windows.Diagrams.Core
{
    public class RectangleSelectionTool : ToolBase, IMouseListener
    {
        public const string ToolName = "RectangleSelection Tool";

        private Point startPoint;
        private bool isSelecting;

        public RectangleSelectionTool()
            : base(ToolName)
        {
        }

        public override bool MouseMove(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            if (!this.isSelecting)
            {
                this.isSelecting = true;
                this.startPoint = this.ToolService.MouseDownPoint;
            }

            this.Graph.SelectionRectangle = new Rect(this.startPoint, e.TransformedPoint);
            return true;
        }

        public override bool MouseUp(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            if (this.isSelecting)
            {
                Rect rect = new Rect(this.startPoint, e.TransformedPoint);
                this.Graph.SelectionRectangle = Rect.Empty;
                this.isSelecting = false;
                this.SelectionService.SelectItems(this.ServiceLocator.HitTestService.GetItemsUnderRect(rect), this.ToolService.IsControlDown);
            }

            this.ToolService.ActivatePrimaryTool();
            return true;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            this.isSelecting = false;
        }
    }
}
