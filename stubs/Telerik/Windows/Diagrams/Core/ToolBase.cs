// Part of the stand-in for the UI library's diagram: the base of the mouse and keyboard tools: a name, whether it is active, and the services it works with.
using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    public abstract class ToolBase
    {
        private bool isActive;

        protected ToolBase(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    if (value)
                    {
                        this.OnActivated();
                    }
                    else
                    {
                        this.OnDeactivated();
                    }
                }
            }
        }

        public Cursor Cursor { get; set; }

        public IGraphInternal Graph { get; set; }

        public IToolService ToolService { get; set; }

        protected IGraphServiceLocator ServiceLocator { get; private set; }

        protected IHitTestService HitTestService
        {
            get { return this.ServiceLocator.HitTestService; }
        }

        protected ISelectionService<IDiagramItem> SelectionService
        {
            get { return this.ServiceLocator.SelectionService; }
        }

        public virtual void Initialize(IGraphServiceLocator serviceLocator)
        {
            this.ServiceLocator = serviceLocator;
        }

        public virtual bool MouseDown(PointerArgs e)
        {
            return false;
        }

        public virtual bool MouseMove(PointerArgs e)
        {
            return false;
        }

        public virtual bool MouseUp(PointerArgs e)
        {
            return false;
        }

        public virtual bool MouseDoubleClick(PointerArgs e)
        {
            return false;
        }

        public virtual bool KeyDown(KeyArgs key)
        {
            return false;
        }

        public virtual bool KeyUp(KeyArgs key)
        {
            return false;
        }

        protected virtual void OnActivated()
        {
            if (this.Graph != null && this.Cursor != null)
            {
                this.Graph.Cursor = this.Cursor;
            }
        }

        protected virtual void OnDeactivated()
        {
        }
    }
}
