// Part of the stand-in for the UI library: a plain panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPanel : Panel, ISupportInitialize
    {
        private RootRadElement root;
        private RadPanelElement panelElement;

        // A panel element holding its fill and its border.
        public RootRadElement RootElement
        {
            get
            {
                if (root == null)
                {
                    root = new ControlRootElement(this);
                    panelElement = new RadPanelElement();
                    root.Children.Add(panelElement);
                }

                return root;
            }
        }

        public RadPanelElement PanelElement
        {
            get
            {
                return RootElement == null ? null : panelElement;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
