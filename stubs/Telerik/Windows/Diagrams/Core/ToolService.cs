// Part of the stand-in for the UI library's diagram: the service that holds the tools and hands mouse and keyboard input to the active one.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    public class ToolService : GraphServiceBase, IToolService
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly IGraphServiceLocator serviceLocator;
        private string primaryTool = PointerTool.ToolName;

        public ToolService(IGraphInternal graph, IGraphServiceLocator serviceLocator)
            : base(graph)
        {
            this.serviceLocator = serviceLocator;
            this.AddTool(new PointerTool());
            this.AddTool(new ConnectionTool());
            this.AddTool(new DraggingTool());
            this.AddTool(new PanningTool());
            this.AddTool(new TextTool());
            this.AddTool(new PathTool());
            this.AddTool(new PencilTool());
            this.AddTool(new ConnectionManipulationTool());
            this.AddTool(new RectangleSelectionTool());
            this.AddTool(new ManipulationTool(ManipulationTool.ToolNameRotation));
            this.AddTool(new ManipulationTool(ManipulationTool.ToolNameNESW));
            this.AddTool(new ManipulationTool(ManipulationTool.ToolNameNWSE));
            this.AddTool(new ManipulationTool(ManipulationTool.ToolNameSENW));
            this.AddTool(new ManipulationTool(ManipulationTool.ToolNameSWNE));
            this.ActivatePrimaryTool();
        }

        public IList<ToolBase> Tools
        {
            get { return this.tools; }
        }

        public string PrimaryTool
        {
            get
            {
                return this.primaryTool;
            }

            set
            {
                this.primaryTool = value;
                this.ActivatePrimaryTool();
            }
        }

        public ToolBase ActiveTool { get; private set; }

        public bool IsMouseDown { get; private set; }

        public Point MouseDownPoint { get; private set; }

        public bool IsControlDown
        {
            get { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
        }

        public bool IsShiftDown
        {
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        public bool IsAltDown
        {
            get { return (Control.ModifierKeys & Keys.Alt) == Keys.Alt; }
        }

        public void AddTool(ToolBase tool)
        {
            tool.Graph = this.Graph;
            tool.ToolService = this;
            tool.Initialize(this.serviceLocator);
            this.tools.Add(tool);
        }

        public ToolBase FindTool(string toolName)
        {
            return this.tools.FirstOrDefault(t => t.Name == toolName);
        }

        public void ActivateTool(string toolName)
        {
            ToolBase tool = this.FindTool(toolName);
            if (tool == null || tool == this.ActiveTool)
            {
                return;
            }

            if (this.ActiveTool != null)
            {
                this.ActiveTool.IsActive = false;
            }

            this.ActiveTool = tool;
            tool.IsActive = true;
        }

        public void ActivatePrimaryTool()
        {
            this.ActivateTool(this.primaryTool);
        }

        /// <summary>
        /// Every tool is given the press in turn; each one acts only while it is active, and the one activated by an earlier tool gets the same press.
        /// </summary>
        public bool MouseDown(PointerArgs e)
        {
            this.IsMouseDown = true;
            this.MouseDownPoint = e.TransformedPoint;
            return this.ToMouseListeners(t => t.MouseDown(e));
        }

        public bool MouseMove(PointerArgs e)
        {
            return this.ToMouseListeners(t => t.MouseMove(e));
        }

        public bool MouseUp(PointerArgs e)
        {
            bool result = this.ToMouseListeners(t => t.MouseUp(e));
            this.IsMouseDown = false;
            return result;
        }

        public bool MouseDoubleClick(PointerArgs e)
        {
            return this.ToMouseListeners(t => t.MouseDoubleClick(e));
        }

        public bool KeyDown(KeyArgs e)
        {
            return this.ToKeyboardListeners(t => t.KeyDown(e));
        }

        public bool KeyUp(KeyArgs e)
        {
            return this.ToKeyboardListeners(t => t.KeyUp(e));
        }

        private bool ToMouseListeners(System.Func<IMouseListener, bool> action)
        {
            bool handled = false;
            foreach (IMouseListener listener in this.tools.OfType<IMouseListener>().ToList())
            {
                handled |= action(listener);
            }

            return handled;
        }

        private bool ToKeyboardListeners(System.Func<IKeyboardListener, bool> action)
        {
            bool handled = false;
            foreach (IKeyboardListener listener in this.tools.OfType<IKeyboardListener>().ToList())
            {
                handled |= action(listener);
            }

            return handled;
        }
    }
}
