// Part of the stand-in for the UI library's diagram: a named group of items, which may itself be in a group.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGroup : IGroupable
    {
        event NotifyCollectionChangedEventHandler ItemsChanged;

        event EventHandler SelectionChanged;

        string Name { get; }

        bool IsSelected { get; set; }

        IList<IGroupable> Items { get; }
    }
}
