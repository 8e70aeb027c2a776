/*
 * Shared mouse logic for the primary tools: selecting, switching to dragging, and choosing
 * secondary tools by pointer position. It relies on HitItem, which a press sets, and resets it on
 * release. The secondary tools it activates by name include panning, rectangle selection, rotation
 * and the four resize directions.
 */
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public abstract class PrimaryMouseTool : PrimaryMouseToolBase
    {
        protected PrimaryMouseTool(string name)
            : base(name)
        {
        }

        private IGroupService GroupService
        {
            get
            {
                return this.ServiceLocator.GroupService;
            }
        }

        private IAdornerService AdornerService
        {
            get
            {
                return this.ServiceLocator.AdornerService;
            }
        }

        /// <summary>
        /// Dragging a hit item first selects it if needed, together with its group siblings.
        /// Control then passes to the dragging tool, but only if every selected item allows
        /// dragging, and false is returned at that point.
        /// </summary>
        public override bool MouseMove(PointerArgs e)
        {
            bool success = base.MouseMove(e);

            // Handle dragging scenario
            if (this.ToolService.IsMouseDown && this.HitItem != null)
            {
                var selectionMode = this.Graph.SelectionMode;
                if (selectionMode != SelectionMode.None)
                {
                    if (!this.HitItem.IsSelected)
                    {
                        // Single mode always replaces the selection. Multiple mode always adds to
                        // it. Extended mode adds only while Ctrl is held.
                        bool addToExistingSelection = selectionMode != SelectionMode.Single && (this.ToolService.IsControlDown || selectionMode == SelectionMode.Multiple);
                        this.SelectWithGroups(addToExistingSelection);
                    }

                    bool shouldDrag = !this.SelectionService.SelectedItems.Any(d => !d.IsDraggingEnabled);
                    if (shouldDrag)
                    {
                        this.ToolService.ActivateTool("Dragging Tool");
                        return false;
                    }
                }
            }

            if (this.IsActive)
            {
                this.ActivateSecondaryTools(e);
            }

            return success;
        }

        /// <summary>
        /// A click on an already selected item deselects it only in Extended mode with Ctrl held or
        /// in Multiple mode. Otherwise the item and its group siblings are selected. For example, a
        /// plain click in Extended mode replaces the selection.
        /// </summary>
        public override bool MouseUp(PointerArgs e)
        {
            bool success = base.MouseUp(e);

            if (this.IsActive && this.HitItem != null)
            {
                if (this.Graph.SelectionMode != SelectionMode.None)
                {
                    if (this.HitItem.IsSelected &&
                        this.Graph.SelectionMode != SelectionMode.Single &&
                        (this.ToolService.IsControlDown || this.Graph.SelectionMode == SelectionMode.Multiple))
                    {
                        this.SelectionService.DeselectItem(this.HitItem);
                    }
                    else
                    {
                        bool addToExistingSelection = (this.Graph.SelectionMode == SelectionMode.Extended && this.ToolService.IsControlDown) ||
                                                       this.Graph.SelectionMode == SelectionMode.Multiple;
                        this.SelectWithGroups(addToExistingSelection);
                    }
                }
            }

            // Capture and HitItem are reset on every release, even when the tool is inactive.
            this.Graph.IsMouseCaptured = false;
            this.HitItem = null;

            return success;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
        }

        /// <summary>
        /// With the button pressed, Ctrl plus panning takes priority over rectangle selection.
        /// Rectangle selection needs empty space and a mode that allows more than one selected
        /// item. With no button pressed, the handles are tested in a fixed order: rotation, then
        /// bottom-right, top-left, top-right and bottom-left. The first handle within its radius
        /// wins, and only if the selection permits that manipulation.
        /// </summary>
        protected virtual void ActivateSecondaryTools(PointerArgs e)
        {
            if (this.ToolService.IsMouseDown)
            {
                if (this.Graph.IsPanEnabled && this.ToolService.IsControlDown)
                {
                    this.ToolService.ActivateTool("Panning Tool");
                    return;
                }
                else if (this.HitItem == null && this.Graph.SelectionMode != SelectionMode.Single && this.Graph.SelectionMode != SelectionMode.None)
                {
                    this.ToolService.ActivateTool("RectangleSelection Tool");
                    return;
                }
            }
            else if (this.SelectionService.SelectedItemsCount > 0)
            {
                var connection = this.SelectionService.SelectedItems.FirstOrDefault() as IConnection;
                // When a single connection is the only selected item, no handle tools apply.
                if (connection != null && this.SelectionService.IsSingleSelected(connection))
                {
                    return;
                }

                var items = this.SelectionService.SelectedItems.OfType<IShape>();
                var shouldResize = items.Any() && !items.Any(d => d.IsManipulationAdornerVisible && !d.IsResizingEnabled);
                var shouldRotate = items.Any() && !items.Any(d => d.IsManipulationAdornerVisible && !d.IsRotationEnabled);
                if (this.AdornerService.RotationPoint().AroundPoint(e.TransformedPoint, this.AdornerService.RotateActivationRadius) && shouldRotate)
                {
                    this.ToolService.ActivateTool("Rotation Tool");
                    return;
                }
                else if (this.AdornerService.BottomRight().AroundPoint(e.TransformedPoint, this.AdornerService.ResizeActivationRadius) && shouldResize)
                {
                    this.ToolService.ActivateTool("Resizing ToolSENW");
                    return;
                }
                else if (this.AdornerService.TopLeft().AroundPoint(e.TransformedPoint, this.AdornerService.ResizeActivationRadius) && shouldResize)
                {
                    this.ToolService.ActivateTool("Resizing ToolNWSE");
                    return;
                }
                else if (this.AdornerService.TopRight().AroundPoint(e.TransformedPoint, this.AdornerService.ResizeActivationRadius) && shouldResize)
                {
                    this.ToolService.ActivateTool("Resizing ToolNESW");
                    return;
                }
                else if (this.AdornerService.BottomLeft().AroundPoint(e.TransformedPoint, this.AdornerService.ResizeActivationRadius) && shouldResize)
                {
                    this.ToolService.ActivateTool("Resizing ToolSWNE");
                    return;
                }
            }
        }

        /// <summary>
        /// The group service supplies the hit item's siblings, and the hit item is added to that
        /// set, so clicking one member selects its whole group.
        /// </summary>
        private void SelectWithGroups(bool addToExistingSelection)
        {
            var siblings = this.GroupService.GetItemSiblings(this.HitItem, addToExistingSelection).Union(new[] { this.HitItem });
            this.SelectionService.SelectItems(siblings, addToExistingSelection);
        }
    }
}
