// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGroupService
    {
        event NotifyCollectionChangedEventHandler GroupsChanged;

        IEnumerable<IGroup> SelectedGroups { get; }

        IEnumerable<IGroup> Groups { get; }

        IEnumerable<IGroup> RootGroups { get; }

        IEnumerable<IDiagramItem> GetItemSiblings(IDiagramItem item, bool addToSelection);

        IGroup Group(string name = null, params IGroupable[] items);

        IGroup Group(IGroup hostGroup, params IGroupable[] items);

        void Ungroup(IGroup[] groups);

        void Ungroup(IGroup group);

        void DiagramItemsChanged(NotifyCollectionChangedEventArgs e);

        void OnItemParentGroupChanged(object sender, PropertyEventArgs<IGroup> e);

        void ChangeGroup(IGroupable item, IGroup oldGroup, IGroup newGroup, bool isInternalChanging);
    }
}
