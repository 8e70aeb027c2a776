// Part of the stand-in for the UI library's diagram: the events the graph controller raises.

namespace Telerik.Windows.Diagrams.Core
{
    public enum DiagramEvent
    {
        CommandExecuted,
        ConnectionAdded,
        ConnectionAdding,
        ConnectionClicked,
        ConnectionDeserializing,
        ConnectionManipulating,
        ConnectionManipulationCompleted,
        ConnectionManipulationStarted,
        ConnectionRemoved,
        ConnectionSerializing,
        ConnectorActivationChanged,
        Drag,
        DragDelta,
        Dragging,
        GroupsChanged,
        LayoutApplied,
        MetadataDeserialized,
        PanCompleted,
        PanDelta,
        Panning,
        PositionChanged,
        Resize,
        ResizeDelta,
        Resizing,
        Rotate,
        RotateDelta,
        Rotating,
        Select,
        Selecting,
        SelectionBoundsChanged,
        ShapeAdded,
        ShapeAdding,
        ShapeClicked,
        ShapeDeserializing,
        ShapeDoubleClicked,
        ShapeRemoved,
        ShapeSerializing,
        SnappingLinesCalculated,
        TextShapeCreated
    }
}
