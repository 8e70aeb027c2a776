using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a service providing <see cref="IGroup"/> - related features.
    /// </summary>
    public class GroupService : IGroupService
    {
        readonly ObservableCollection<IGroup> groups;
        /// <summary>
        /// Subset of groups with no ParentGroup, kept in step by UpdateRoots.
        /// </summary>
        readonly ObservableCollection<IGroup> rootGroups;
        int index;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupService"/> class.
        /// </summary>
        public GroupService()
        {
            this.groups = new ObservableCollection<IGroup>();
            this.rootGroups = new ObservableCollection<IGroup>();
            this.index = 1;
            this.groups.CollectionChanged += new NotifyCollectionChangedEventHandler(OnGroupsCollectionChanged);
        }

        /// <summary>
        /// Occurs when a change is made to the groups collection.
        /// </summary>
        public event NotifyCollectionChangedEventHandler GroupsChanged;

        /// <summary>
        /// Gets the selected <see cref="IGroup"/>-s.
        /// </summary>
        /// <value>The selected groups.</value>
        public IEnumerable<IGroup> SelectedGroups
        {
            get
            {
                return this.groups.Where(x => x.IsSelected);
            }
        }

        /// <summary>
        /// Gets the <see cref="IGroup"/>-s.
        /// </summary>
        /// <value>The groups.</value>
        public IEnumerable<IGroup> Groups
        {
            get
            {
                return this.groups;
            }
        }

        /// <summary>
        /// Gets the top-most <see cref="IGroup"/>-s.
        /// </summary>
        /// <value>The root groups.</value>
        public IEnumerable<IGroup> RootGroups
        {
            get
            {
                return this.rootGroups;
            }
        }

        /// <summary>
        /// Gets the siblings of the specified <see cref="IDiagramItem"/>.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The item siblings.</returns>
        public IEnumerable<IDiagramItem> GetItemSiblings(IDiagramItem item, bool addToSelection)
        {
            var selectedGroups = this.SelectedGroups.ToList();

            IGroup group;
            // When the item is inside a selected group, selection goes one level deeper to the
            // child group holding it. Otherwise the outermost group is used.
            if (selectedGroups.Count > 0 && selectedGroups.Any(g => GroupService.Contains(g, item)))
            {
                group = GroupService.GetSubGroup(selectedGroups, item);
            }
            else
            {
                group = this.GetTopMostGroup(item);
            }

            // Earlier selections are cleared unless the caller adds to the selection.
            if (!addToSelection)
            {
                selectedGroups.ForEach(g => g.IsSelected = false);
            }

            if (group != null)
            {
                group.IsSelected = true;
                return group.GetItemsRecursively();
            }

            return Enumerable.Empty<IDiagramItem>();
        }

        /// <summary>
        /// Strongly groups the elements together.
        /// </summary>
        /// <param name="name">The name of the created group.</param>
        /// <param name="items">The items.</param>
        /// <returns>A new group with the specified items.</returns>
        public IGroup Group(string name = null, params IGroupable[] items)
        {
            // Reuses a registered group with the same name, so grouping twice under one name adds
            // to that group.
            var group = groups.FirstOrDefault(g => g.Name == name) ?? this.CreateGroup(name);
            return this.Group(group, items);
        }

        /// <summary>
        /// Strongly groups the elements together.
        /// </summary>
        /// <param name="hostGroup">The host group.</param>
        /// <param name="items">The items.</param>
        /// <returns></returns>
        public IGroup Group(IGroup hostGroup, params IGroupable[] items)
        {
            var groupedItems = items.OfType<IGroup>().ToList();
            // Union is deferred, so the nested Group calls run only at ToArray below, after
            // hostGroup is registered. Each nested group is looked up by name and refilled with
            // its own items. Union also drops duplicate items.
            var notGroupedItems = items.Except(groupedItems).Union(groupedItems.Select(g => this.Group(g.Name, g.Items.ToArray())));
            
            groupedItems.ForEach(g => g.IsSelected = false);

            if (!this.groups.Contains(hostGroup))
            {
                this.groups.Add(hostGroup);
            }

            // hostGroup must be registered first so its ItemsChanged handler is attached and sets
            // ParentGroup on the added items.
            hostGroup.AddToGroup(notGroupedItems.ToArray());
           
            return hostGroup;
        }

        /// <summary>
        /// Breaks the strong grouping of the specified elements.
        /// </summary>
        /// <param name="groups">The groups.</param>
        public void Ungroup(IGroup[] groups)
        {
            foreach (var group in groups)
            {
                this.Ungroup(group);
            }
        }

        /// <summary>
        /// Breaks the strong grouping of the specified groups.
        /// </summary>
        /// <param name="group">The group.</param>
        public void Ungroup(IGroup group)
        {
            if (group != null)
            {
                group.IsSelected = false;
                // Removing the group first detaches its handlers, so the Clear below does not send
                // its items through OnItemsCollectionChanged again.
                this.groups.Remove(group);
                // Former child groups become the selection in place of the dissolved group.
                group.Items.OfType<IGroup>().ForEach(g => g.IsSelected = true);
                // Copied with ToList because setting ParentGroup raises events that can change
                // group.Items during the loop. Children move up one level, or to the top level
                // when the group had no parent.
                group.Items.ToList().ForEach(i => i.ParentGroup = group.ParentGroup);
                if (group.ParentGroup != null)
                {
                    group.ParentGroup.Items.Remove(group);
                }

                group.Items.Clear();
            }
        }

        /// <summary>
        /// Handles the changes of the collection of items.
        /// </summary>
        /// <param name="e"><see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        public void DiagramItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    CleanUpGroups();
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    this.groups.Clear();
                    this.rootGroups.Clear();
                    break;
            }
        }

        /// <summary>
        /// Called when [item parent group changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void OnItemParentGroupChanged(object sender, PropertyEventArgs<IGroup> e)
        {
            var item = sender as IGroupable;
            if (item != null)
            {
                this.ChangeGroup(item, e.OldValue, e.NewValue, false);
            }

            this.UpdateRoots();
        }

        /// <summary>
        /// Changes the absolute group of the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="oldGroup">The old group.</param>
        /// <param name="newGroup">The new group.</param>
        /// <param name="isInternalChanging">if set to <c>true</c> [is internal changing].</param>
        public void ChangeGroup(IGroupable item, IGroup oldGroup, IGroup newGroup, bool isInternalChanging)
        {
            // When isInternalChanging is true, the group's collection has already changed, so
            // removing the item again is skipped to avoid a second round of change events.
            if (oldGroup != null && !isInternalChanging)
            {
                oldGroup.RemoveFromGroup(item);
            }

            if (newGroup == null)
            {
                return;
            }

            if (this.groups.Contains(newGroup))
            {
                newGroup.AddToGroup(item);
            }
            else
            {
                // A target group that is not yet registered is registered and filled through
                // Group.
                this.Group(newGroup, item);
            }
        }

        static IGroup GetSubGroup(IEnumerable<IGroup> groups, IGroupable item)
        {
            // Only the direct child groups of the given groups are searched.
            var result = groups.SelectMany(g => g.Items.OfType<IGroup>()).FirstOrDefault(g => GroupService.Contains(g, item));
            return result;
        }

        static bool Contains(IGroup group, IGroupable item)
        {
            return group.GetItemsRecursively().Contains(item);
        }

        IGroup GetTopMostGroup(IGroupable item)
        {
            if (item != null)
            {
                // Walks up ParentGroup links. The result is null when a parentless item is not
                // itself a group.
                return item.ParentGroup == null ? item as IGroup : this.GetTopMostGroup(item.ParentGroup);
            }

            return null;
        }

        void CleanUpGroups()
        {
            // A group that holds only subgroups counts as empty and is removed too.
            var emptyGroups = this.groups.Where(g => !g.Items.OfType<IDiagramItem>().Any()).ToList();
            emptyGroups.ForEach(g =>
                {
                    this.groups.Remove(g);
                    this.rootGroups.Remove(g);
                });
        }

        void OnGroupsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var group in e.NewItems.OfType<IGroup>())
                {
                    group.SelectionChanged += new EventHandler(this.OnGroupSelectionChanged);
                    group.ItemsChanged += new NotifyCollectionChangedEventHandler(this.OnItemsCollectionChanged);
                    group.ParentGroupChanged += new EventHandler<PropertyEventArgs<IGroup>>(this.OnItemParentGroupChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (var group in e.OldItems.OfType<IGroup>())
                {
                    group.SelectionChanged -= new EventHandler(this.OnGroupSelectionChanged);
                    group.ItemsChanged -= new NotifyCollectionChangedEventHandler(this.OnItemsCollectionChanged);
                    group.ParentGroupChanged -= new EventHandler<PropertyEventArgs<IGroup>>(this.OnItemParentGroupChanged);
                }
            }

            if (this.GroupsChanged != null)
            {
                this.GroupsChanged(this, e);
            }

            this.UpdateRoots();
        }

        void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var group = sender as IGroup;
            if (group != null)
            {
                if (e.NewItems != null)
                {
                    // The group already holds these items, so they are only re-parented to it, not
                    // added again.
                    e.NewItems.OfType<IGroupable>().ForEach(x => ChangeGroup(x, x.ParentGroup, group, true));
                }

                if (e.OldItems != null)
                {
                    // Removed items move up to the group's own parent, or to the top level when it
                    // has none.
                    e.OldItems.OfType<IGroupable>().ForEach(i => ChangeGroup(i, i.ParentGroup, group.ParentGroup, true));
                }
            }

            this.UpdateRoots();
        }

        void OnGroupSelectionChanged(object sender, EventArgs e)
        {
            var group = sender as IGroup;
            // Only selection cascades to members. Deselecting does not.
            if (group != null && group.IsSelected)
            {
                group.SelectRecursivly(group.IsSelected);
            }
        }

        Group CreateGroup(string name = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Generated names count up from the constructor's start value, for example "Group
                // 1", then "Group 2". The counter moves only when no name is given.
                name = "Group " + (this.index++).ToString();
            }

            var group = new Group(name);
            return group;
        }

        void UpdateRoots()
        {
            // A root is dropped once it gains a parent or is no longer registered. Both lists are
            // materialized before changing rootGroups.
            var obsoleteRoots = this.rootGroups.Where(g => g.ParentGroup != null || !this.groups.Contains(g)).ToList();
            obsoleteRoots.ForEach(g => this.rootGroups.Remove(g));

            var newRoots = this.groups.Where(g => g.ParentGroup == null).Where(g => !this.rootGroups.Contains(g)).ToList();
            newRoots.ForEach(g => this.rootGroups.Add(g));
        }
    }
}
