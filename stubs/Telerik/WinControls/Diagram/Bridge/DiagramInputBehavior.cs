// Part of the stand-in for the UI library's diagram: the bridge that turns mouse and key input on the diagram into tool actions, in diagram coordinates.
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.Diagram.Bridge
{
    public class DiagramInputBehavior
    {
        private readonly RadDiagramElement diagram;
        private bool isMouseDown;

        public DiagramInputBehavior(RadDiagramElement diagram)
        {
            this.diagram = diagram;
        }

        public bool IsElementEditor(RadElement element)
        {
            return element is RadTextBoxControlElement;
        }

        public bool HandleMouseDown(MouseEventArgs e)
        {
            // Any press on the diagram hides its settings pane.
            this.diagram.settingsPanelManager?.RegisterMousButtonDown();
            if (e.Button != MouseButtons.Left)
            {
                return false;
            }

            this.isMouseDown = true;
            PointerArgs args = this.CreateArgs(e);
            this.diagram.lastMouseDownPoint = args.TransformedPoint;
            if (e.Clicks > 1)
            {
                this.diagram.Controller.MouseDoubleClick(args);
            }
            else
            {
                this.diagram.Controller.MouseDown(args);
            }

            return true;
        }

        public bool HandleMouseMove(MouseEventArgs e)
        {
            PointerArgs args = this.CreateArgs(e);
            this.diagram.lastMouseMovePoint = args.TransformedPoint;
            this.diagram.Controller.MouseMove(args);
            return this.isMouseDown;
        }

        public bool HandleMouseUp(MouseEventArgs e)
        {
            if (!this.isMouseDown)
            {
                return false;
            }

            this.isMouseDown = false;
            return this.diagram.Controller.MouseUp(this.CreateArgs(e));
        }

        public bool HandleKeyDown(KeyEventArgs e)
        {
            this.diagram.OnKeyDownHandledInternal(e);
            if (!e.Handled)
            {
                // A key the tools leave runs the element's key command for it (undo, redo, clipboard, delete, select all, ...).
                this.diagram.TryExecuteCommand(e.KeyCode, e.Modifiers);
            }

            return e.Handled;
        }

        private PointerArgs CreateArgs(MouseEventArgs e)
        {
            var point = new Telerik.Windows.Diagrams.Core.Point(e.X, e.Y);
            return new PointerArgs(e, point, this.diagram.TransformToDiagram(point));
        }
    }
}
