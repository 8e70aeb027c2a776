// Part of the stand-in for the UI library: a plain panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPanel : Panel, ISupportInitialize
    {
        private RootRadElement root;

        // A panel element holding its fill and its border.
        public RootRadElement RootElement
        {
            get
            {
                if (root == null)
                {
                    root = new ControlRootElement(this);
                    var element = new LightVisualElement();
                    element.Children.Add(new Telerik.WinControls.Primitives.FillPrimitive());
                    element.Children.Add(new Telerik.WinControls.Primitives.BorderPrimitive());
                    root.Children.Add(element);
                }

                return root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
