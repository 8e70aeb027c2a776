// Part of the stand-in for the UI library: the child nodes of a tree or of a node.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        internal RadTreeNodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count => nodes.Count;

        /// <summary>
        /// Telerik's collection holds only RadTreeNodes. Here a plain TreeNode added to the wrapped
        /// collection makes this cast throw, and enumeration throws too.
        /// </summary>
        public RadTreeNode this[int index] => (RadTreeNode)nodes[index];

        public RadTreeNode Add(RadTreeNode node)
        {
            nodes.Add(node);
            return node;
        }

        public RadTreeNode Add(string text)
        {
            return Add(new RadTreeNode(text));
        }

        public void Remove(RadTreeNode node)
        {
            nodes.Remove(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            foreach (TreeNode node in nodes) yield return (RadTreeNode)node;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
