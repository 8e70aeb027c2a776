// Part of the stand-in for the UI library: the checked nodes of a tree.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class CheckedTreeNodeCollection : ReadOnlyCollection<RadTreeNode>
    {
        public CheckedTreeNodeCollection(IList<RadTreeNode> nodes) : base(nodes) { }
    }
}
