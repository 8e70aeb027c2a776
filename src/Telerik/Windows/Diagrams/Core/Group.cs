/*
 * A named, selectable group that holds groupable items and can itself sit in a parent group. Its
 * item list is an observable collection, and the group re-raises that list's changes as
 * ItemsChanged, so listeners subscribe to the group rather than to the list. Setting ParentGroup
 * or IsSelected to a new value raises a specific event first and then PropertyChanged. Assigning
 * the current value raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;

namespace Telerik.Windows.Diagrams.Core
{
    [DebuggerDisplay("Name:{Name}")]
    public class Group : IGroup, IGroupable, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Readonly, so the CollectionChanged subscription made in the constructor stays attached
        /// for the group's lifetime.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<IGroupable> items;
        private bool isSelected;
        private IGroup parentGroup;

        #endregion

        #region Constructors

        public Group(string name)
        {
            this.items = new System.Collections.ObjectModel.ObservableCollection<IGroupable>();
            this.Name = name;
            // Hooked up once here, so every add, remove or replace made through Items reaches
            // OnCollectionChanged.
            this.items.CollectionChanged += this.OnCollectionChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposed as a mutable IList, so callers edit the group's contents directly and each edit
        /// is announced through ItemsChanged.
        /// </summary>
        public System.Collections.Generic.IList<IGroupable> Items
        {
            get
            {
                return this.items;
            }
        }

        public IGroup ParentGroup
        {
            get
            {
                return this.parentGroup;
            }
            set
            {
                // Reference comparison: re-assigning the same parent, including null to null,
                // raises no events.
                if (this.parentGroup != value)
                {
                    var oldValue = this.parentGroup;
                    this.parentGroup = value;
                    if (this.ParentGroupChanged != null)
                    {
                        // Carries the previous and new parent, for example old null and new the
                        // container when the group is first nested.
                        this.ParentGroupChanged(this, new PropertyEventArgs<IGroup>("ParentGroup", oldValue, this.parentGroup));
                    }

                    this.OnPropertyChanged("ParentGroup");
                }
            }
        }

                #endregion

        #region IGroup Members

        public event EventHandler SelectionChanged;

        public string Name { get; private set; }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    if (this.SelectionChanged != null)
                    {
                        this.SelectionChanged(this, EventArgs.Empty);
                    }
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        #endregion

        #region IGroupContainer Members

        public event NotifyCollectionChangedEventHandler ItemsChanged;

        #endregion

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnCollectionChanged(object s, NotifyCollectionChangedEventArgs e)
        {
            if (this.ItemsChanged != null)
            {
                // Passes the original collection arguments on unchanged, with the group instead of
                // the list as sender.
                this.ItemsChanged(this, e);
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IGroup Members

        public event EventHandler<PropertyEventArgs<IGroup>> ParentGroupChanged;

        #endregion
    }
}
