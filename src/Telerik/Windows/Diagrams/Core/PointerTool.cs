/*
 * Acts as the default pointer tool. It adds editing on double-click and clears the selection when
 * the user clicks empty space or presses Escape. Selection, dragging and switching to other tools
 * are left to the inherited primary-tool handling.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.Windows.Diagrams.Core
{
    public class PointerTool : PrimaryMouseTool
    {
        public const string ToolName = "Pointer Tool";

        public PointerTool()
            : base(ToolName)
        {
            this.Cursor = DiagramCursors.Pointer;
        }

        public override bool MouseDown(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            return base.MouseDown(e);
        }

        /// <summary>
        /// The press handling runs first, then HitItem is read. Edit mode starts only if both the
        /// diagram and the item are editable. A double-click on a container's collapse toggle is
        /// left alone, so it is not turned into an edit.
        /// </summary>
        public override bool MouseDoubleClick(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            this.MouseDown(e);

            if (this.HitItem != null && this.Graph.IsEditable && this.HitItem.IsEditable)
            {
                var containerShape = this.HitItem as RadDiagramContainerShape;
                if (containerShape != null && containerShape.ToggleCollapseButton.ContainsMouse)
                {
                    return false;
                }

                this.HitItem.IsInEditMode = true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The base logic may switch tools, but this tool always reports the move as unhandled.
        /// </summary>
        public override bool MouseMove(PointerArgs e)
        {
            if (!this.IsActive)
            {
                return false;
            }

            base.MouseMove(e);

            return false;
        }

        public override bool MouseUp(PointerArgs e)
        {
            if (this.IsActive)
            {
                // Clear Selection
                if (this.HitItem == null && this.ToolService.IsMouseDown)
                {
                    this.SelectionService.ClearSelection();
                }
            }

            return base.MouseUp(e);
        }

        /// <summary>
        /// The base key handling runs even when the tool is inactive. Escape is consumed only if
        /// something is selected.
        /// </summary>
        public override bool KeyDown(KeyArgs key)
        {
            bool success = base.KeyDown(key);

            if (this.IsActive)
            {
                if (key.Key == Keys.Escape && this.SelectionService.SelectedItemsCount != 0)
                {
                    this.SelectionService.ClearSelection();
                    return true;
                }
            }

            return success;
        }
    }
}
