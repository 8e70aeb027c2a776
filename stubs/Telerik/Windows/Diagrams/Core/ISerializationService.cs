// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface ISerializationService
    {
        event EventHandler<SerializationEventArgs<IDiagramItem>> ItemSerializing;

        event EventHandler<SerializationEventArgs<IDiagramItem>> ItemDeserializing;

        IEnumerable<IDiagramItem> Deserialize(SerializationInfo serializationInfo);

        SerializationInfo Serialize();

        IEnumerable<IDiagramItem> DeserializeItems(SerializationInfo serializationInfo, bool makeUnique = false);

        SerializationInfo SerializeItems(IEnumerable<IDiagramItem> items);

        XElement SerializeGroups(IEnumerable<IGroupable> items, IList<IGroup> serializedGroups, XElement groupsElement);

        XElement SerializeShapes(IEnumerable<IShape> shapes);

        XElement SerializeConnections(IEnumerable<IConnection> connections);

        string GetMetadataId(SerializationInfo serializationInfo);
    }
}
