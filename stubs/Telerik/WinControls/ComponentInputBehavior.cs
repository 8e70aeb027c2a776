// Part of the stand-in for the UI library: the input state of a control's element tree (captured and focused element, tool tips).
namespace Telerik.WinControls
{
    public class ComponentInputBehavior
    {
        private readonly ComponentThemableElementTree tree;

        public ComponentInputBehavior(ComponentThemableElementTree tree)
        {
            this.tree = tree;
            this.ShowItemToolTips = true;
        }

        public RadElement ItemCapture
        {
            get { return this.tree.CapturedElement; }
            set { this.tree.CapturedElement = value; }
        }

        public RadElement CurrentFocusedElement
        {
            get { return this.tree.FocusedElement; }
        }

        public bool ShowItemToolTips { get; set; }
    }
}
