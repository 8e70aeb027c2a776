// Part of the stand-in for the UI library: the element behind a tree view: its filter descriptors and its node events.
using System;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewElement : LightVisualElement
    {
        /// <summary>The tree view this element works for.</summary>
        public RadTreeView TreeView { get; internal set; }

        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();

        public event RadTreeViewCancelEventHandler NodeCheckedChanging;
        public event TreeNodeCheckedEventHandler NodeCheckedChanged;
        public event RadTreeViewCancelEventHandler SelectedNodeChanging;
        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event EventHandler SelectedNodesCleared;
        public event EventHandler<RadTreeViewEventArgs> SelectedNodesChanged;

        /// <summary>Tells that a node is about to be selected; true when a handler cancels it.</summary>
        protected internal virtual bool OnSelectedNodeChanging(RadTreeNode node)
        {
            var e = new RadTreeViewCancelEventArgs(node);
            SelectedNodeChanging?.Invoke(this, e);
            return e.Cancel;
        }

        protected internal virtual void OnSelectedNodeChanged(RadTreeNode node)
        {
            SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        /// <summary>Tells that a node's check is about to change; true when a handler cancels it.</summary>
        protected internal virtual bool OnNodeCheckedChanging(RadTreeNode node)
        {
            var e = new RadTreeViewCancelEventArgs(node);
            NodeCheckedChanging?.Invoke(this, e);
            return e.Cancel;
        }

        protected internal virtual void OnNodeCheckedChanged(RadTreeNode node)
        {
            NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(node));
        }

        protected internal virtual void OnSelectedNodesChanged()
        {
            SelectedNodesChanged?.Invoke(this, new RadTreeViewEventArgs(null));
        }

        protected internal virtual void OnSelectedNodesCleared()
        {
            SelectedNodesCleared?.Invoke(this, EventArgs.Empty);
        }
    }
}
