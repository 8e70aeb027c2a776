// Part of the stand-in for the UI library: a tree node with a value and an image of its own.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNode : TreeNode
    {
        private RadTreeNodeCollection nodes;

        public RadTreeNode() { }

        public RadTreeNode(string text) : base(text) { }

        public RadTreeNode(string text, bool expanded) : base(text)
        {
            if (expanded) Expand();
        }

        public bool Selected
        {
            get { return IsSelected; }
            set { if (value && TreeView != null) TreeView.SelectedNode = this; }
        }

        public void SuspendPropertyNotifications() { }

        public void ResumePropertyNotifications() { }

        public new RadTreeNodeCollection Nodes => nodes ?? (nodes = new RadTreeNodeCollection(base.Nodes));

        public object Value { get; set; }

        public Image Image { get; set; }

        public new RadTreeNode Parent => base.Parent as RadTreeNode;

        // The top-level node this node hangs under (the node itself at the top).
        public RadTreeNode RootNode
        {
            get
            {
                TreeNode node = this;
                while (node.Parent != null) node = node.Parent;
                return (RadTreeNode)node;
            }
        }
    }
}
