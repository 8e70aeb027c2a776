// Part of the stand-in for the UI library's diagram: the diagram-wide values saved with a diagram (the counterpart of reading them back).
using System.Globalization;

namespace Telerik.Windows.Diagrams.Core
{
    public static class GraphSerializationExtensions
    {
        public static SerializationInfo GetSerializationInfo(this IGraphInternal graph)
        {
            SerializationInfo info = graph.Metadata.GetSerializationInfo();
            info["Zoom"] = graph.Zoom.ToString(CultureInfo.InvariantCulture);
            info["Position"] = graph.Position.ToInvariant();
            info["IsRotationEnabled"] = graph.IsRotationEnabled;
            info["IsEditable"] = graph.IsEditable;
            info["IsResizingEnabled"] = graph.IsResizingEnabled;
            info["IsDraggingEnabled"] = graph.IsDraggingEnabled;
            info["IsSnapToGridEnabled"] = graph.IsSnapToGridEnabled;
            info["SnapX"] = graph.SnapX;
            info["SnapY"] = graph.SnapY;
            return info;
        }
    }
}
