// Part of the stand-in for the UI library's diagram: an item of the diagram (shape or connection).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDiagramItem : ISerializable, IGroupable, ISupportMouseOver, ICollapsible, ISupportVirtualization, IContainerChild
    {
        event EventHandler<PropertyEventArgs> PropertyChanged;

        string Id { get; }

        Point Position { get; set; }

        Rect Bounds { get; }

        int ZIndex { get; set; }

        ElementVisibility Visibility { get; set; }

        object Content { get; set; }

        bool IsSelected { get; set; }

        bool IsDynamic { get; set; }

        bool IsRotatable { get; }

        bool IsEnabled { get; set; }

        bool IsInEditMode { get; set; }

        bool IsEditable { get; set; }

        bool IsDraggingEnabled { get; set; }

        bool IsResizingEnabled { get; set; }

        bool IsRotationEnabled { get; set; }

        bool IsConnectorsManipulationEnabled { get; set; }

        bool IsManipulationAdornerVisible { get; set; }

        bool AllowDelete { get; set; }

        bool AllowCut { get; set; }

        bool AllowCopy { get; set; }

        bool AllowPaste { get; set; }

        void Initialize(IGraphServiceLocator serviceLocator, IGraphInternal graph);

        void ToggleConnectorsManipulation(bool isEnabled);
    }
}
