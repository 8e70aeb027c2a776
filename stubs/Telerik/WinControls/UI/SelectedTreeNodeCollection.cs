// Part of the stand-in for the UI library: the selected nodes of a tree.
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public class SelectedTreeNodeCollection : List<RadTreeNode>
    {
    }
}
