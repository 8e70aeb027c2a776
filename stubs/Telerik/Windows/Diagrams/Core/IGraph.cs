// Part of the stand-in for the UI library's diagram: the diagram as the services and layouts see it: its items, settings and the operations on them.
using System.Collections.Generic;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGraph
    {
        ShapeCollection Shapes { get; }

        ConnectionCollection Connections { get; }

        DiagramItemCollection Items { get; }

        IGraphSource GraphSource { get; }

        IServiceLocator ServiceLocator { get; }

        DiagramMetadata Metadata { get; }

        bool IsVirtualizing { get; }

        bool IgnoreLinkDirection { get; }

        Point Position { get; set; }

        double Zoom { get; set; }

        Rect Viewport { get; }

        SelectionMode SelectionMode { get; set; }

        RectSelectionMode RectSelectionMode { get; set; }

        bool IsSnapToGridEnabled { get; set; }

        bool IsSnapToItemsEnabled { get; set; }

        int SnapX { get; set; }

        int SnapY { get; set; }

        bool IsEditable { get; set; }

        bool IsPanEnabled { get; set; }

        bool IsZoomEnabled { get; set; }

        bool IsDraggingEnabled { get; set; }

        bool IsResizingEnabled { get; set; }

        bool IsRotationEnabled { get; set; }

        bool IsConnectorsManipulationEnabled { get; set; }

        bool IsManipulationAdornerVisible { get; set; }

        bool IsBackgroundSurfaceVisible { get; set; }

        bool AllowDelete { get; set; }

        bool AllowCut { get; set; }

        bool AllowCopy { get; set; }

        bool AllowPaste { get; set; }

        bool RouteConnections { get; set; }

        bool ConnectionRoundedCorners { get; set; }

        BridgeType ConnectionBridge { get; set; }

        DiagramLayoutState BeginBatchTransformation();

        void CommitBatchTransformation(DiagramLayoutState initialState, DiagramLayoutState finalState, bool animate = false, bool execute = true, LayoutType type = LayoutType.Sugiyama, object settings = null);

        IShape AddShape(IShape shape, Point? position = null, bool isUndoable = false);

        IConnection AddConnection(IConnection connection, bool isUndoable = false);

        void RemoveShape(IShape shape, bool isUndoable = false);

        void RemoveConnection(IConnection connection, bool isUndoable = false);

        IGroup Group(string name, bool isUndoable, params IGroupable[] items);

        void Ungroup(bool isUndoable, params IGroup[] groups);
    }
}
