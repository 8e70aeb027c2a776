// Part of the stand-in for the UI library: a tree view of RadTreeNodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        private readonly RadTreeNodeCollection nodes;
        private RadTreeViewElement treeViewElement;

        public RadTreeView()
        {
            nodes = new RadTreeNodeCollection(base.Nodes);
        }

        public new virtual RadTreeNodeCollection Nodes => nodes;

        /// <summary>The element that holds the tree's filter and raises its events (made on first use).</summary>
        public virtual RadTreeViewElement TreeViewElement
        {
            get
            {
                if (treeViewElement == null)
                {
                    treeViewElement = CreateTreeViewElement();
                    treeViewElement.TreeView = this;
                }
                return treeViewElement;
            }
        }

        protected virtual RadTreeViewElement CreateTreeViewElement() => new RadTreeViewElement();

        protected bool IsInitializing { get; private set; }

        /// <summary>
        /// These data binding settings are only stored, and no nodes are built from DataSource
        /// here. Telerik's tree creates and updates its nodes from the bound data.
        /// </summary>
        public virtual object DataSource { get; set; }
        public virtual string DataMember { get; set; }
        public virtual string DisplayMember { get; set; }
        public virtual string ValueMember { get; set; }
        public virtual string CheckedMember { get; set; }
        public virtual string ChildMember { get; set; }
        public virtual string ParentMember { get; set; }
        /// <summary>
        /// Nothing in this stub reads these switches, so drag and drop, editing, tri-state checks,
        /// keyboard search, line style and toggle mode have no effect. In Telerik, each one changes
        /// how the tree behaves.
        /// </summary>
        public virtual bool AllowDragDrop { get; set; }
        public virtual bool AllowAdd { get; set; }
        public virtual bool AllowRemove { get; set; }
        public virtual bool AllowEdit { get; set; }
        public virtual bool AutoCheckChildNodes { get; set; }
        public virtual bool TriStateMode { get; set; }
        public virtual bool KeyboardSearchEnabled { get; set; }
        public virtual int KeyboardSearchResetInterval { get; set; } = 300;
        public virtual IFindStringComparer FindStringComparer { get; set; }
        public virtual TreeLineStyle LineStyle { get; set; }
        public virtual ToggleMode ToggleMode { get; set; }
        /// <summary>
        /// Filter and the descriptors are kept but never applied, so every node stays shown.
        /// Telerik's tree hides the nodes the filter rejects.
        /// </summary>
        public virtual object Filter { get; set; }
        public virtual FilterDescriptorCollection FilterDescriptors => TreeViewElement.FilterDescriptors;
        /// <summary>
        /// Only SelectAll and ClearSelection change this collection, and a node picked by a click
        /// or through SelectedNode is not added. In Telerik, SelectedNodes includes the selected
        /// node.
        /// </summary>
        public virtual SelectedTreeNodeCollection SelectedNodes { get; } = new SelectedTreeNodeCollection();
        public virtual CheckedTreeNodeCollection CheckedNodes => new CheckedTreeNodeCollection(AllNodes(Nodes).Where(n => n.Checked).ToList());
        public new virtual int ItemHeight { get { return base.ItemHeight; } set { base.ItemHeight = value; } }
        public new virtual bool ShowLines { get { return base.ShowLines; } set { base.ShowLines = value; } }
        public new virtual Color LineColor { get { return base.LineColor; } set { base.LineColor = value; } }
        public new virtual string PathSeparator { get { return base.PathSeparator; } set { base.PathSeparator = value; } }
        public new virtual bool HotTracking { get { return base.HotTracking; } set { base.HotTracking = value; } }
        public new virtual bool HideSelection { get { return base.HideSelection; } set { base.HideSelection = value; } }
        public new virtual bool FullRowSelect { get { return base.FullRowSelect; } set { base.FullRowSelect = value; } }
        public new virtual bool CheckBoxes { get { return base.CheckBoxes; } set { base.CheckBoxes = value; } }
        public new virtual string ImageKey { get { return base.ImageKey; } set { base.ImageKey = value; } }
        public new virtual int ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }

        public virtual event RadTreeViewCancelEventHandler NodeCheckedChanging { add { TreeViewElement.NodeCheckedChanging += value; } remove { TreeViewElement.NodeCheckedChanging -= value; } }
        public virtual event TreeNodeCheckedEventHandler NodeCheckedChanged { add { TreeViewElement.NodeCheckedChanged += value; } remove { TreeViewElement.NodeCheckedChanged -= value; } }
        public virtual event RadTreeViewCancelEventHandler SelectedNodeChanging { add { TreeViewElement.SelectedNodeChanging += value; } remove { TreeViewElement.SelectedNodeChanging -= value; } }
        public virtual event RadTreeViewEventHandler SelectedNodeChanged { add { TreeViewElement.SelectedNodeChanged += value; } remove { TreeViewElement.SelectedNodeChanged -= value; } }
        public virtual event EventHandler SelectedNodesCleared { add { TreeViewElement.SelectedNodesCleared += value; } remove { TreeViewElement.SelectedNodesCleared -= value; } }
        public virtual event EventHandler<RadTreeViewEventArgs> SelectedNodesChanged { add { TreeViewElement.SelectedNodesChanged += value; } remove { TreeViewElement.SelectedNodesChanged -= value; } }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            e.Cancel |= TreeViewElement.OnSelectedNodeChanging(e.Node as RadTreeNode);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeViewElement.OnSelectedNodeChanged(e.Node as RadTreeNode);
            FormatNodes();
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            e.Cancel |= TreeViewElement.OnNodeCheckedChanging(e.Node as RadTreeNode);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            TreeViewElement.OnNodeCheckedChanged(e.Node as RadTreeNode);
        }

        private static IEnumerable<RadTreeNode> AllNodes(IEnumerable<RadTreeNode> level)
        {
            foreach (var node in level)
            {
                yield return node;
                foreach (var child in AllNodes(node.Nodes)) yield return child;
            }
        }

        public virtual RadTreeNode[] FindNodes(string text) => AllNodes(Nodes).Where(n => n.Text == text).ToArray();

        public virtual RadTreeNode Find(string text) => AllNodes(Nodes).FirstOrDefault(n => n.Text == text);

        public virtual RadTreeNode GetNodeByPath(string path) => GetNodeByPath(path, PathSeparator);

        public virtual RadTreeNode GetNodeByPath(string path, string pathSeparator)
        {
            RadTreeNode node = null;
            foreach (var part in path.Split(new[] { pathSeparator }, StringSplitOptions.None))
            {
                node = (node == null ? Nodes : node.Nodes).FirstOrDefault(n => n.Text == part);
                if (node == null) return null;
            }
            return node;
        }

        public virtual RadTreeNode AddNodeByPath(string path) => AddNodeByPath(path, PathSeparator);

        /// <summary>Finds the node at the path, adding the nodes it lacks.</summary>
        public virtual RadTreeNode AddNodeByPath(string path, string pathSeparator)
        {
            RadTreeNode node = null;
            foreach (var part in path.Split(new[] { pathSeparator }, StringSplitOptions.None))
            {
                var level = node == null ? Nodes : node.Nodes;
                node = level.FirstOrDefault(n => n.Text == part) ?? level.Add(part);
            }
            return node;
        }

        public virtual void SelectAll()
        {
            SelectedNodes.Clear();
            SelectedNodes.AddRange(AllNodes(Nodes));
            TreeViewElement.OnSelectedNodesChanged();
        }

        public virtual void ClearSelection()
        {
            SelectedNodes.Clear();
            SelectedNode = null;
            TreeViewElement.OnSelectedNodesCleared();
        }

        public void SaveXML(string fileName)
        {
            // The file is created or emptied before the throw. In Telerik, SaveXML writes the
            // nodes to it.
            using (var writer = new StreamWriter(fileName)) SaveXMLWithWriter(writer);
        }

        public void LoadXML(string fileName)
        {
            using (var reader = new StreamReader(fileName)) LoadXMLWithReader(reader);
        }

        /// <summary>A plain tree has no XML form in this stand-in; the data filter gives its own.</summary>
        protected virtual void SaveXMLWithWriter(TextWriter writer, params Type[] extraTypes)
        {
            throw new NotSupportedException("The tree view keeps no XML form.");
        }

        protected virtual void LoadXMLWithReader(TextReader reader, params Type[] extraTypes)
        {
            throw new NotSupportedException("The tree view keeps no XML form.");
        }

        public new virtual RadTreeNode SelectedNode
        {
            get { return base.SelectedNode as RadTreeNode; }
            set { base.SelectedNode = value; }
        }

        public new event TreeViewEventHandler NodeMouseDoubleClick;

        public event EventHandler<TreeNodeFormattingEventArgs> NodeFormatting;

        public string ThemeName { get; set; }

        // The tree scrolls itself; this bar only keeps the value it is given.
        public RadScrollBarElement HScrollBar { get; } = new RadScrollBarElement { ScrollType = ScrollType.Horizontal };

        // The nodes are formatted again when the selection moves, as their look may depend on it.
        private void FormatNodes()
        {
            // Only a selection change calls this, so handlers see nothing as nodes are added or
            // first drawn. Telerik raises NodeFormatting whenever a node's element is updated.
            if (NodeFormatting == null) return;
            var pending = new Stack<TreeNode>(base.Nodes.Cast<TreeNode>());
            while (pending.Count > 0)
            {
                TreeNode node = pending.Pop();
                foreach (TreeNode child in node.Nodes) pending.Push(child);
                if (node is RadTreeNode radNode) NodeFormatting(this, new TreeNodeFormattingEventArgs(radNode));
            }
        }

        public virtual bool AllowArbitraryItemHeight { get; set; }
        public bool AllowDefaultContextMenu { get; set; }
        public virtual bool MultiSelect { get; set; }
        public int SpacingBetweenNodes { get; set; }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
        }

        public virtual void BeginInit() { IsInitializing = true; }
        public virtual void EndInit() { IsInitializing = false; }
    }
}
