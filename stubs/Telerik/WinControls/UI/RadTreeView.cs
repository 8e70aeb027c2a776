// Part of the stand-in for the UI library: a tree view of RadTreeNodes.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes);
        }

        public new RadTreeNodeCollection Nodes { get; }

        public new RadTreeNode SelectedNode
        {
            get { return base.SelectedNode as RadTreeNode; }
            set { base.SelectedNode = value; }
        }

        public new event TreeViewEventHandler NodeMouseDoubleClick;

        public bool AllowArbitraryItemHeight { get; set; }
        public bool AllowDefaultContextMenu { get; set; }
        public bool MultiSelect { get; set; }
        public int SpacingBetweenNodes { get; set; }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
