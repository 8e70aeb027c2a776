/*
 * Converts diagram shapes, connections, groups and graph metadata to and from XML-backed
 * SerializationInfo trees. Serialize and SerializeItems write a root with Metadata, Groups, Shapes
 * and Connections sections, while Deserialize and DeserializeItems rebuild items from those
 * sections in a fixed order: shapes first, then connections that link to those shapes, then
 * container children, and finally groups. Group names read back are prefixed through CopyGroupName
 * with a counter that persists across calls, so each paste yields distinct group names. Hosts can
 * inspect or alter each item's info through the ItemSerializing and ItemDeserializing events,
 * which are raised alongside diagram events published to the graph.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    ///     Provides service for serializing and deserializing diagram entities.
    /// </summary>
    public class SerializationService : GraphServiceBase, ISerializationService
    {
        #region Fields
        /// <summary>
        /// Joins the child IDs stored in a container's Items value; the same separator splits them
        /// again during deserialization.
        /// </summary>
        private const string ContainerItemsSeparator = ";";

        /// <summary>
        /// Shared instance with no graph, so Deserialize on it returns an empty sequence and
        /// Serialize on it writes empty sections without metadata.
        /// </summary>
        private static readonly SerializationService instance = new SerializationService(null);

        /// <summary>
        /// Starts at zero and persists across DeserializeItems calls; it is embedded in every
        /// renamed group and increases only after a call that actually regroups items.
        /// </summary>
        int copyGroupIndex;
        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref = "SerializationService" /> class.
        /// </summary>
        /// <param name="graph">The graph.</param>
        public SerializationService(IGraphInternal graph)
            : base(graph) { }

        #region Properties
        #region Events
        /// <summary>
        ///     Occurs when an item is going to be serialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IDiagramItem>> ItemSerializing;

        /// <summary>
        ///     Occurs when an item is being deserialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IDiagramItem>> ItemDeserializing;

        #endregion

        /// <summary>
        ///     Gets the instance.
        /// </summary>
        public static SerializationService Default
        {
            get
            {
                return instance;
            }
        }
        #endregion

        #region Methods
        #region Public methods
        /// <summary>
        ///     Deserializes a SerializationInfo instance.
        /// </summary>
        /// <param name="serializationInfo">
        ///     The info which contains the information for deserialization.
        /// </param>
        /// <returns>
        ///     The deserialized shapes.
        /// </returns>
        public virtual IEnumerable<IDiagramItem> Deserialize(SerializationInfo serializationInfo)
        {
            // A null info throws, while a service with no graph quietly returns nothing.
            if (serializationInfo == null)
            {
                throw new ArgumentNullException("serializationInfo");
            }

            if (this.Graph == null)
            {
                return Enumerable.Empty<IDiagramItem>();
            }

            // Metadata is applied to the graph before any item is created.
            if (serializationInfo["Metadata"] != null)
            {
                var metadataInfo = SerializationInfo.CreateMetadataInfo(serializationInfo["Metadata"].ToString());
                this.Graph.SetFromSerializationInfo(metadataInfo);
            }

            // Loads with the original IDs kept, unlike a paste-style call that passes makeUnique
            // as true.
            var deserialized = this.DeserializeItems(serializationInfo, false);
            return deserialized;
        }

        /// <summary>
        ///     Serializes the whole graph that is bound to this service instance.
        /// </summary>
        /// <returns>
        ///     The graph serialization info.
        /// </returns>
        public virtual SerializationInfo Serialize()
        {
            // With no graph both collections are empty, so the sections are still written but hold
            // no children.
            var shapes = this.Graph == null ? Enumerable.Empty<IShape>() : this.Graph.Shapes;
            var connections = this.Graph == null ? Enumerable.Empty<IConnection>() : this.Graph.Connections;

            var serializationInfo = new SerializationInfo("RadDiagram");
            serializationInfo["Version"] = GetVersion();
            if (this.Graph != null)
            {
                serializationInfo["Metadata"] = this.Graph.GetSerializationInfo();
            }

            // Groups are collected from both shapes and connections, and they are written before
            // the items that reference them by name.
            serializationInfo["Groups"] = this.SerializeGroups(shapes.OfType<IGroupable>().Union(connections.OfType<IGroupable>()), new List<IGroup>(), null);
            serializationInfo["Shapes"] = this.SerializeShapes(shapes);
            serializationInfo["Connections"] = this.SerializeConnections(connections);
            return serializationInfo;
        }

        /// <summary>
        ///     Deserializes the items from the <see cref="SerializationInfo" />.
        /// </summary>
        /// <param name="serializationInfo">The serialization information.</param>
        /// <param name="makeUnique">Whether the new items should have unique IDs.</param>
        /// <returns>The deserialized items.</returns>
        public virtual IEnumerable<IDiagramItem> DeserializeItems(SerializationInfo serializationInfo, bool makeUnique = false)
        {
            // Copy-prefixed group name to the items deserialized into that group, filled by
            // CheckGroup and consumed by GroupItems.
            var groupsMap = new Dictionary<string, List<IGroupable>>();
            var shapes = new List<IShape>();
            var connections = new List<IConnection>();

            //Deserializing shapes
            var shapesNode = serializationInfo["Shapes"] as XElement;

            // Containers are remembered with their info so their children can be attached once all
            // shapes and connections exist.
            var containerMap = new Dictionary<IContainerShape, SerializationInfo>();

            //Map items to their initial IDs to the new ones
            var guidsMap = new Dictionary<string, string>();

            if (shapesNode != null)
            {
                var qnsAttribute = shapesNode.Attribute("QNs");

                // The QNs attribute must be present or the whole section is skipped; only its
                // presence is checked here, and the concrete type comes from each element's Type
                // attribute.
                if (qnsAttribute != null)
                {
                    foreach (var shapeElement in shapesNode.Elements())
                    {
                        var shapeType = ResolveActualElementType(shapeElement);
                        // Elements whose type cannot be resolved or does not implement IShape are
                        // silently ignored.
                        if (shapeType != null && typeof(IShape).IsAssignableFrom(shapeType))
                        {
                            var shape = this.CreateIShapeInstance(shapeType);

                            if (shape != null)
                            {
                                shapes.Add(shape);
                                var shapeInfo = SerializationInfo.CreateItemsInfo(shapeElement.ToString());
                                // Each shape gets a fresh GUID, with old-to-new IDs recorded for
                                // connections and containers; Dictionary.Add throws if two shapes
                                // share an ID.
                                if (makeUnique)
                                {
                                    //save the copy's mapping to it's real Id to be used lately
                                    var realId = shapeInfo["Id"].ToString();
                                    var copyGuid = Guid.NewGuid().ToString();
                                    guidsMap.Add(realId, copyGuid);
                                    shapeInfo["Id"] = copyGuid;
                                }

                                shape.Deserialize(shapeInfo);
                                // Group membership is recorded under the renamed group, for
                                // example "Copy 0 of G" for a shape whose ParentGroup is G on the
                                // first call.
                                this.CheckGroup(shapeInfo, ref groupsMap, shape);
                                var container = shape as IContainerShape;
                                if (container != null)
                                {
                                    containerMap.Add(container, shapeInfo);
                                }

                                // Raised after the shape has read its info, so handlers see the
                                // populated shape and can read extra values from the same info.
                                if (this.ItemDeserializing != null)
                                {
                                    this.ItemDeserializing(this, new SerializationEventArgs<IDiagramItem>(shape, shapeInfo));
                                }

                                if (this.Graph != null)
                                {
                                    this.Graph.PublishDiagramEvent(DiagramEvent.ShapeDeserializing, new SerializationEventArgs<IShape>(shape, shapeInfo));
                                }
                            }
                        }
                    }
                }
            }

            var connectionsNode = serializationInfo["Connections"] as XElement;

            if (connectionsNode != null)
            {
                // Same QNs presence check and type filtering as for shapes, here requiring
                // IConnection.
                var qnsAttribute = connectionsNode.Attribute("QNs");

                if (qnsAttribute != null)
                {
                    foreach (var connectionElement in Utils.GetChildElements(connectionsNode))
                    {
                        var connectionType = ResolveActualElementType(connectionElement);
                        if (connectionType != null && typeof(IConnection).IsAssignableFrom(connectionType))
                        {
                            var connection = this.CreateIConnectionInstance(connectionType);

                            if (connection != null)
                            {
                                var connectionInfo = SerializationInfo.CreateItemsInfo(connectionElement.ToString());
                                connections.Add(connection);

                                var type = ConnectionType.Polyline;
                                var connectionTypeValue = connectionInfo["ConnectionType"];
                                // A value of Straight or RoundedPolyline leaves the Polyline
                                // default; any other value, including a missing one, goes through
                                // Utils.ToEnum.
                                if (connectionTypeValue == null || !"Straight".Equals(connectionTypeValue.ToString()) && !"RoundedPolyline".Equals(connectionTypeValue.ToString()))
                                {
                                    type = Utils.ToEnum<ConnectionType>(connectionTypeValue);
                                }

                                connection.ConnectionType = type;

                                // The connection's own ID gets a new GUID, and Source or Target
                                // are rewritten only when they point to a shape renamed earlier in
                                // this call, because shapes are processed before connections.
                                if (makeUnique)
                                {
                                    //save the copy's mapping to it's real Id to be used lately;
                                    var realId = connectionInfo["Id"].ToString();
                                    var copyGuid = Guid.NewGuid().ToString();
                                    guidsMap.Add(realId, copyGuid);
                                    connectionInfo["Id"] = copyGuid;

                                    if (connectionInfo["Source"] != null && guidsMap.ContainsKey(connectionInfo["Source"].ToString()))
                                    {
                                        connectionInfo["Source"] = guidsMap[connectionInfo["Source"].ToString()];
                                    }

                                    if (connectionInfo["Target"] != null && guidsMap.ContainsKey(connectionInfo["Target"].ToString()))
                                    {
                                        connectionInfo["Target"] = guidsMap[connectionInfo["Target"].ToString()];
                                    }
                                }

                                // Endpoints are resolved only among shapes from this same info,
                                // and they are set before the connection deserializes itself; an
                                // ID with no matching shape leaves the endpoint null.
                                connection.Source = shapes.FirstOrDefault(x => connectionInfo["Source"] != null && x.Id == connectionInfo["Source"].ToString());
                                connection.Target = shapes.FirstOrDefault(x => connectionInfo["Target"] != null && x.Id == connectionInfo["Target"].ToString());

                                connection.Deserialize(connectionInfo);

                                this.CheckGroup(connectionInfo, ref groupsMap, connection);

                                if (this.ItemDeserializing != null)
                                {
                                    this.ItemDeserializing(this, new SerializationEventArgs<IDiagramItem>(connection, connectionInfo));
                                }

                                if (this.Graph != null)
                                {
                                    this.Graph.PublishDiagramEvent(DiagramEvent.ConnectionDeserializing, new SerializationEventArgs<IConnection>(connection, connectionInfo));
                                }
                            }
                        }
                    }
                }
            }

            // Runs after both loops so that children referenced by ID, whether shapes or
            // connections, already exist.
            foreach (var container in containerMap)
            {
                //deserialize the container childrenItems
                foreach (var itemId in container.Value["Items"].ToString().Split(new[] { ContainerItemsSeparator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var realId = itemId;
                    if (guidsMap.ContainsKey(itemId))
                    {
                        realId = guidsMap[itemId];
                    }

                    var shapeItem = shapes.FirstOrDefault(s => s.Id == realId);
                    // Each ID is looked up among both shapes and connections, and the graph
                    // decides which item is actually added; a null result means nothing is added.
                    var shapeToAdd = this.Graph.GetItemFromContainer(shapeItem);
                    if (shapeToAdd != null)
                    {
                        container.Key.AddItem(shapeToAdd);
                    }

                    var connectionItem = connections.FirstOrDefault(c => c.Id == realId);
                    var connectionToAdd = this.Graph.GetItemFromContainer(connectionItem);
                    if (connectionToAdd != null)
                    {
                        container.Key.AddItem(connectionToAdd);
                    }
                }

                // Signals the container once every child listed in its Items value has been
                // processed.
                container.Key.OnContainerItemsDeserialized();
            }

            //Deserializing groups
            var groupsToGroup = this.DeserializeGroups(serializationInfo);

            // The counter advances only when there are both serialized groups and items assigned
            // to them, so later calls produce differently named copies.
            if (groupsToGroup != null && groupsMap.Count > 0)
            {
                copyGroupIndex++;
                this.GroupItems(groupsToGroup, groupsMap);
            }

            // Shapes come before connections in the result, and Union drops any duplicates.
            var result = shapes.OfType<IDiagramItem>().Union(connections.OfType<IDiagramItem>());

            return result;
        }

        /// <summary>
        ///     Serializes the items to an instance of the <see cref = "SerializationInfo" /> class.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>
        ///     The produced SerializationInfo instance.
        /// </returns>
        public virtual SerializationInfo SerializeItems(IEnumerable<IDiagramItem> items)
        {
            // A null item list produces an info with empty sections rather than throwing.
            items = items ?? Enumerable.Empty<IDiagramItem>();

            var serializationInfo = new SerializationInfo("RadDiagram");

            if (this.Graph != null)
            {
                // Uses the graph's Metadata object with a true argument, unlike Serialize, which
                // asks the graph itself for its serialization info.
                serializationInfo["Metadata"] = this.Graph.Metadata.GetSerializationInfo(true);
            }

            // Only groups reachable from the given items are written, so a partial selection
            // carries just its own group hierarchy.
            serializationInfo["Groups"] = this.SerializeGroups(items.OfType<IGroupable>(), new List<IGroup>(), null);
            serializationInfo["Shapes"] = this.SerializeShapes(items.OfType<IShape>());
            serializationInfo["Connections"] = this.SerializeConnections(items.OfType<IConnection>());
            return serializationInfo;
        }

        /// <summary>
        ///     Serializes the groups.
        /// </summary>
        /// <param name="items">The items that are members of the groups which are to be serialized.</param>
        /// <param name="serializedGroups">The list of groups which are already serialized.</param>
        /// <param name="groupsElement">The XElement which represents all groups.</param>
        public virtual XElement SerializeGroups(IEnumerable<IGroupable> items, IList<IGroup> serializedGroups, XElement groupsElement)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            groupsElement = groupsElement ?? new XElement("Groups");

            // Collects the distinct direct parent groups of the items that have not already been
            // written, in order of first appearance.
            var groups = items.Where(i => i.ParentGroup != null).Select(i => i.ParentGroup).Distinct().Except(serializedGroups).ToList();
            foreach (var group in groups)
            {
                var groupInfo = new SerializationInfo("Group");
                groupInfo["Name"] = group.Name;
                if (group.ParentGroup != null)
                {
                    groupInfo["ParentGroup"] = group.ParentGroup.Name;
                }

                serializedGroups.Add(group);
                var groupElement = groupInfo.GetXml();
                groupsElement.Add(groupElement);
            }

            // Recurses with the newly written groups as the items so their parents get written
            // too. For example, a shape in G1 whose parent is G2 writes G1 on the first pass and
            // G2 on the second, and recursion stops when a pass finds no new groups.
            if (groups.Count > 0)
            {
                this.SerializeGroups(groups, serializedGroups, groupsElement);
            }

            return groupsElement;
        }

        /// <summary>
        ///     Serializes the specified shapes.
        /// </summary>
        /// <param name="shapes">The shapes to be serialized.</param>
        /// <returns>
        ///     The XElement which represents the specified shapes.
        /// </returns>
        public virtual XElement SerializeShapes(IEnumerable<IShape> shapes)
        {
            if (shapes == null)
            {
                throw new ArgumentNullException("shapes");
            }

            var shapesElement = new XElement("Shapes");
            var typeAssembliesList = new List<string>();

            foreach (var shape in shapes)
            {
                if (shape != null && !shape.IsDynamic)
                {
                    //Do not serialize dynamic shape.
                    var shapeInfo = shape.Serialize();
                    // Each distinct assembly is stored once, and QN is the shape's index in that
                    // list. Two shapes from assembly A and one from B give QN values 0, 0 and 1
                    // with QNs "A;B;".
                    if (!typeAssembliesList.Contains(shapeInfo.OwnerType.Assembly.FullName))
                    {
                        typeAssembliesList.Add(shapeInfo.OwnerType.Assembly.FullName);
                    }

                    shapeInfo["QN"] = typeAssembliesList.IndexOf(shapeInfo.OwnerType.Assembly.FullName);

                    var container = shape as IContainerShape;

                    if (container != null)
                    {
                        // Children are stored as a separator-joined ID list; dynamic children are
                        // left out, just as dynamic shapes are left out above.
                        var containerItemsList = string.Join(ContainerItemsSeparator, container.ChildrenItems.Where(i => !i.IsDynamic).Select(s => s.Id));

                        shapeInfo["Items"] = containerItemsList;
                    }

                    // Handlers run before GetXml, so values they add to shapeInfo end up in the
                    // written element.
                    if (this.ItemSerializing != null)
                    {
                        this.ItemSerializing(this, new SerializationEventArgs<IDiagramItem>(shape, shapeInfo));
                    }

                    if (this.Graph != null)
                    {
                        this.Graph.PublishDiagramEvent(DiagramEvent.ShapeSerializing, new SerializationEventArgs<IShape>(shape, shapeInfo));
                    }

                    var shapeElement = shapeInfo.GetXml();

                    shapesElement.Add(shapeElement);
                }
            }

            // The attribute is written only when at least one shape was serialized, with every
            // name followed by a semicolon, including the last.
            if (typeAssembliesList.Count > 0)
            {
                var qns = typeAssembliesList.Aggregate(string.Empty, (current, item) => current + (item + ";"));

                shapesElement.SetAttributeValue("QNs", qns);
            }

            return shapesElement;
        }

        /// <summary>
        ///     Serializes the connections.
        /// </summary>
        /// <param name="connections">The connections being serialized.</param>
        /// <returns>
        ///     The XElement which represents the specified connections.
        /// </returns>
        public virtual XElement SerializeConnections(IEnumerable<IConnection> connections)
        {
            if (connections == null)
            {
                throw new ArgumentNullException("connections");
            }

            var connectionsElement = new XElement("Connections");
            // Keyed by connection type, so two types from the same assembly store that assembly
            // name twice.
            var typeAssembliesList = new Dictionary<Type, string>();

            foreach (var connection in connections)
            {
                if (connection != null && !connection.IsDynamic)
                {
                    //Do not serialize dynamic connection.
                    var connectionInfo = connection.Serialize();
                    if (!typeAssembliesList.ContainsKey(connectionInfo.OwnerType))
                    {
                        typeAssembliesList.Add(connectionInfo.OwnerType, connectionInfo.OwnerType.Assembly.FullName);
                    }

                    // IndexOf returns the first occurrence. With types T1 and T2 both in assembly
                    // A, the values are A, A, both connections get QN 0, and QNs becomes "A;A;".
                    connectionInfo["QN"] = typeAssembliesList.Values.ToList().IndexOf(connectionInfo.OwnerType.Assembly.FullName);

                    if (this.ItemSerializing != null)
                    {
                        this.ItemSerializing(this, new SerializationEventArgs<IDiagramItem>(connection, connectionInfo));
                    }

                    if (this.Graph != null)
                    {
                        this.Graph.PublishDiagramEvent(DiagramEvent.ConnectionSerializing, new SerializationEventArgs<IConnection>(connection, connectionInfo));
                    }

                    var connectionElement = connectionInfo.GetXml();

                    connectionsElement.Add(connectionElement);
                }
            }

            // As with shapes, an empty section gets no QNs attribute, which makes deserialization
            // skip it.
            if (typeAssembliesList.Values.Count > 0)
            {
                var qns = typeAssembliesList.Values.Aggregate(string.Empty, (current, item) => current + (item + ";"));
                connectionsElement.SetAttributeValue("QNs", qns);
            }

            return connectionsElement;
        }

        /// <summary>
        ///     Gets the metadata id of the supplied serialization info.
        /// </summary>
        /// <param name="serializationInfo">A serialization info instance.</param>
        /// <returns>The metadata Id.</returns>
        public virtual string GetMetadataId(SerializationInfo serializationInfo)
        {
            string metadataId = null;
            // Metadata is parsed as XML text, and an Id is returned only when the root element is
            // named Metadata and has an Id attribute; otherwise the result is null.
            if (serializationInfo["Metadata"] != null)
            {
                var metadataNode = XElement.Parse(serializationInfo["Metadata"].ToString());
                if (metadataNode.Name == "Metadata" && metadataNode.Attribute("Id") != null)
                {
                    metadataId = metadataNode.Attribute("Id").Value;
                }
            }

            return metadataId;
        }

        /// <summary>
        ///     Creates an instance of the specified IShape.
        /// </summary>
        /// <param name="shapeType">Type of the shape.</param>
        /// <returns>A new instance of IShape.</returns>
        protected virtual IShape CreateIShapeInstance(Type shapeType)
        {
            // Requires a public parameterless constructor; override it to build shapes another
            // way.
            return Activator.CreateInstance(shapeType) as IShape;
        }

        /// <summary>
        ///     Creates the I connection instance.
        /// </summary>
        /// <param name="connectionType">Type of the connection.</param>
        /// <returns>A new instance of IConnection.</returns>
        protected virtual IConnection CreateIConnectionInstance(Type connectionType)
        {
            // Requires a public parameterless constructor, with the same override point as for
            // shapes.
            return Activator.CreateInstance(connectionType) as IConnection;
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// Reads the mandatory Type attribute and resolves it by name, returning null instead of
        /// throwing when the type is unknown.
        /// </summary>
        internal static Type ResolveActualElementType(XElement element)
        {
            var actualTypeString = element.Attribute("Type").Value;
            var actualType = WinControls.RadTypeResolver.Instance.GetTypeByName(actualTypeString, false, false);
            return actualType;
        }
        #endregion
        #region Private methods
        private static string GetVersion()
        {
            var version = typeof(SerializationService).Assembly.GetName().Version;
            return string.Format("{0}.{1}", version.Major, version.Minor);
        }

        /// <summary>
        /// Members of each group are its nested child groups plus the deserialized items recorded
        /// under its name.
        /// </summary>
        private void GroupItems(List<Group> groups, Dictionary<string, List<IGroupable>> groupsMap)
        {
            foreach (var group in groups)
            {
                var items = group.Items.OfType<IGroupable>();
                if (groupsMap.ContainsKey(group.Name))
                {
                    items = items.Union(groupsMap[group.Name]);
                }

                // Each group is created in the graph under its copy-prefixed name.
                this.Graph.Group(group.Name, false, items.ToArray());
            }
        }

        /// <summary>
        /// Returns null when the info has no Groups element, and an empty list when the element has
        /// no children.
        /// </summary>
        private List<Group> DeserializeGroups(SerializationInfo serializationInfo)
        {
            var groupsNode = serializationInfo["Groups"] as XElement;
            if (groupsNode != null)
            {
                var groups = new List<Group>();

                // Names are converted to their copy form first, so parent links compare the same
                // prefixed names that CheckGroup used for items.
                var groupsCopies = groupsNode.Elements()
                    .ToList().Select(e =>
                    {
                        var copyGroupName = this.CopyGroupName(e.Attribute("Name").Value);
                        var copyParentGroupName = e.Attribute("ParentGroup") == null ? string.Empty : this.CopyGroupName(e.Attribute("ParentGroup").Value);
                        return new
                        {
                            Group = copyGroupName,
                            Parent = copyParentGroupName
                        };
                    })
                    .ToList();

                foreach (var groupCopy in groupsCopies)
                {
                    // A group may already exist if an earlier element named it as a parent, so it
                    // is reused rather than created twice.
                    var group = groups.FirstOrDefault(g => g.Name == groupCopy.Group);

                    if (group == null)
                    {
                        group = new Group(groupCopy.Group);
                        groups.Add(group);
                    }

                    Group parentGroup = null;
                    // A missing ParentGroup attribute becomes an empty string and leaves the group
                    // at the top level.
                    if (!string.IsNullOrEmpty(groupCopy.Parent))
                    {
                        parentGroup = groups.FirstOrDefault(g => g.Name == groupCopy.Parent);

                        if (parentGroup == null)
                        {
                            parentGroup = new Group(groupCopy.Parent);
                            groups.Add(parentGroup);
                        }

                        // Adding the child to the parent's Items is what later makes GroupItems
                        // nest the child group inside its parent.
                        parentGroup.Items.Add(group);
                        group.ParentGroup = parentGroup;
                    }
                }

                return groups;
            }

            return null;
        }

        /// <summary>
        /// Items without a ParentGroup value are not recorded; the first item of a group starts its
        /// list and later items are appended.
        /// </summary>
        private void CheckGroup(SerializationInfo shapeInfo, ref Dictionary<string, List<IGroupable>> groupsMap, IDiagramItem shape)
        {
            if (shapeInfo["ParentGroup"] != null)
            {
                var copyGroup = this.CopyGroupName(shapeInfo["ParentGroup"].ToString());

                if (groupsMap.ContainsKey(copyGroup))
                {
                    groupsMap[copyGroup].Add(shape);
                }
                else
                {
                    groupsMap[copyGroup] = new List<IGroupable>(new[] { shape as IGroupable });
                }
            }
        }

        /// <summary>
        /// With copyGroupIndex 2 and group "G", this returns "Copy 2 of G".
        /// </summary>
        private string CopyGroupName(string group)
        {
            return string.Format("Copy {0} of {1}", this.copyGroupIndex, group);
        }
        #endregion
        #endregion
    }
}
