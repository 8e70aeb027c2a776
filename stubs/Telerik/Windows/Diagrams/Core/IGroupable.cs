// Part of the stand-in for the UI library's diagram: an item that can be in a group.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGroupable
    {
        event EventHandler<PropertyEventArgs<IGroup>> ParentGroupChanged;

        IGroup ParentGroup { get; set; }
    }
}
