/*
 * Converts diagram items, shapes, connections, metadata and graph view settings to and from
 * SerializationInfo key/value bags, and also converts fonts to and from strings and trims
 * assembly-qualified names. The shape and connection writers start from the common item writer and
 * add their own keys to the same bag. Their readers likewise apply the common item keys first,
 * then their own. Most keys are optional on read: a missing key leaves the current property value
 * as it is. Numbers and booleans are parsed with CultureInfo.InvariantCulture, so reading a stored
 * value does not depend on the machine's locale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Markup;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class SerializationExtensions
    {
        /// <summary>
        /// Separator between entries in the list that GetAssemblyNames splits, e.g. "A;B".
        /// </summary>
        public const string AssemblyQualifyingNameSeparator = ";";

        /// <summary>
        /// Id, ZIndex and Position are always written. Each permission or interaction flag is
        /// written only when it is false. For example, an ungrouped item that has only AllowCut
        /// turned off yields the keys Id, ZIndex, Position and AllowCut.
        /// </summary>
        public static SerializationInfo GetSerializationInfo(this IDiagramItem item)
        {
            SerializationInfo serInfo = new SerializationInfo(item.GetType());

            serInfo["Id"] = item.Id;
            serInfo["ZIndex"] = item.ZIndex;
            serInfo["Position"] = item.Position.ToInvariant();

            // A flag that is true is left out. On load the key is then missing, the setter in
            // SetFromSerializationInfo is skipped, and the item keeps whatever value it already
            // has.
            if (!item.IsDraggingEnabled)
            {
                serInfo["IsDraggingEnabled"] = item.IsDraggingEnabled;    
            }
            
            if (!item.IsRotationEnabled)
            {
                serInfo["IsRotationEnabled"] = item.IsRotationEnabled;
            }
            
            if (!item.IsResizingEnabled)
            {
                serInfo["IsResizingEnabled"] = item.IsResizingEnabled;
            }
            
            if (!item.IsConnectorsManipulationEnabled)
            {
                serInfo["IsConnectorsManipulationEnabled"] = item.IsConnectorsManipulationEnabled;
            }
            
            if (!item.IsManipulationAdornerVisible)
            {
                serInfo["IsManipulationAdornerVisible"] = item.IsManipulationAdornerVisible;
            }
            
            if (!item.AllowDelete)
            {
                serInfo["AllowDelete"] = item.AllowDelete;
            }
            
            if (!item.AllowCut)
            {
                serInfo["AllowCut"] = item.AllowCut;
            }

            if (!item.AllowCopy)
            {
                serInfo["AllowCopy"] = item.AllowCopy;
            }

            if (!item.AllowPaste)
            {
                serInfo["AllowPaste"] = item.AllowPaste;
            }
            
            // The group is recorded by its Name. The item reader in this class does not read this
            // key.
            if (item.ParentGroup != null)
            {
                serInfo["ParentGroup"] = item.ParentGroup.Name;
            }

            return serInfo;
        }

        public static SerializationInfo GetSerializationInfo(this IShape shape)
        {
            // Shape keys go into the bag built by the item overload, so one bag holds both the
            // common and the shape-specific values.
            SerializationInfo serInfo = ((IDiagramItem) shape).GetSerializationInfo();
            serInfo.OwnerType = shape.GetType();

            // Width and Height are packed into one Size value. The shape reader unpacks it with
            // ToSize.
            serInfo["Size"] = new Size(shape.Width, shape.Height).ToInvariant();
            // Unlike the item flags, rotation and the min/max limits are always written, whatever
            // their values.
            serInfo["RotationAngle"] = shape.RotationAngle;
            serInfo["MinWidth"] = shape.MinWidth;
            serInfo["MinHeight"] = shape.MinHeight;
            serInfo["MaxWidth"] = shape.MaxWidth;
            serInfo["MaxHeight"] = shape.MaxHeight;
            return serInfo;
        }

        public static SerializationInfo GetSerializationInfo(this IConnection connection)
        {
            SerializationInfo serInfo = ((IDiagramItem) connection).GetSerializationInfo();
            serInfo.OwnerType = connection.GetType();
            // Connector positions are read back as plain strings through ToString.
            serInfo["SourceConnectorPosition"] = connection.SourceConnectorPosition;
            serInfo["TargetConnectorPosition"] = connection.TargetConnectorPosition;
            serInfo["SourceCapType"] = connection.SourceCapType;
            serInfo["TargetCapType"] = connection.TargetCapType;
            // Cap sizes are read back through ToSize and cast to float to rebuild a SizeF.
            serInfo["SourceCapSize"] = connection.SourceCapSize.ToInvariant();
            serInfo["TargetCapSize"] = connection.TargetCapSize.ToInvariant();
            serInfo["StartPoint"] = connection.StartPoint.ToInvariant();
            // An attached end stores the Id of the shape it is attached to. A free end has only
            // its point. The connection reader in this class restores the points but not these
            // Ids.
            if (connection.Source != null)
            {
                serInfo["Source"] = connection.Source.Id;
            }

            serInfo["EndPoint"] = connection.EndPoint.ToInvariant();
            if (connection.Target != null)
            {
                serInfo["Target"] = connection.Target.Id;
            }

            serInfo["ConnectionType"] = connection.ConnectionType;

            return serInfo;
        }

        /// <summary>
        /// Uses the Font TypeConverter to produce a string that ConvertToFont can parse again. It
        /// returns null for a null font, and also returns null if the converter throws, because the
        /// exception is swallowed.
        /// </summary>
        public static string ConvertToString(Font font)
        {
            try
            {
                if (font != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof (Font));
                    return converter.ConvertToString(font);
                }

                return null;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Reverses ConvertToString through the same TypeConverter. Any exception during conversion
        /// is swallowed and null is returned, so callers must handle a null font.
        /// </summary>
        public static Font ConvertToFont(string fontString)
        {
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof (Font));
                Font font = (Font) converter.ConvertFromString(fontString);
                return font;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// The bag is named "Metadata". Id is always written. Title and Description are wrapped in
        /// XElements and left out when onlyBasicMetadata is true.
        /// </summary>
        public static SerializationInfo GetSerializationInfo(this DiagramMetadata metadata, bool onlyBasicMetadata = false)
        {
            SerializationInfo serInfo = new SerializationInfo("Metadata", metadata.GetType());

            serInfo["Id"] = metadata.Id;

            if (!onlyBasicMetadata)
            {
                serInfo["Title"] = new XElement("Title", metadata.Title);
                serInfo["Description"] = new XElement("Description", metadata.Description);
            }
            
            return serInfo;
        }

        /// <summary>
        /// ZIndex is read without a null check, so the key must be present: a missing key makes
        /// ToString throw. Every other key is optional.
        /// </summary>
        public static void SetFromSerializationInfo(this IDiagramItem item, SerializationInfo info)
        {
            item.ZIndex = Convert.ToInt32(info["ZIndex"].ToString(), CultureInfo.InvariantCulture);
            // Position is applied only when the key exists and ToPoint returns a value. Otherwise
            // the item keeps its current position.
            if (info["Position"] != null)
            {
                Point? point = info["Position"].ToString().ToPoint();
                if (point != null)
                {
                    item.Position = point.Value;
                }
            }

            // This pairs with the writer, which omits flags that are true. A missing key leaves
            // the property unchanged instead of resetting it. A value that is not a valid boolean
            // string makes Convert.ToBoolean throw FormatException.
            if (info["IsDraggingEnabled"] != null)
            {
                item.IsDraggingEnabled = Convert.ToBoolean(info["IsDraggingEnabled"].ToString(),
                                                           CultureInfo.InvariantCulture);    
            }

            if (info["IsResizingEnabled"] != null)
            {
                item.IsResizingEnabled = Convert.ToBoolean(info["IsResizingEnabled"].ToString(),
                                                           CultureInfo.InvariantCulture);
            }
            
            if (info["IsRotationEnabled"] != null)
            {
                item.IsRotationEnabled = Convert.ToBoolean(info["IsRotationEnabled"].ToString(),
                                                           CultureInfo.InvariantCulture);
            }
            
            if (info["IsConnectorsManipulationEnabled"] != null)
            {
                item.IsConnectorsManipulationEnabled = Convert.ToBoolean(
                    info["IsConnectorsManipulationEnabled"].ToString(), CultureInfo.InvariantCulture);
            }
            
            if (info["IsManipulationAdornerVisible"] != null)
            {
                item.IsManipulationAdornerVisible = Convert.ToBoolean(
                    info["IsManipulationAdornerVisible"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["AllowDelete"] != null)
            {
                item.AllowDelete = Convert.ToBoolean(info["AllowDelete"].ToString(), CultureInfo.InvariantCulture);
            }
            
            if (info["AllowCut"] != null)
            {
                item.AllowCut = Convert.ToBoolean(info["AllowCut"].ToString(),
                                                  CultureInfo.InvariantCulture);
            }
            
            if (info["AllowCopy"] != null)
            {
                item.AllowCopy = Convert.ToBoolean(info["AllowCopy"].ToString(),
                                                   CultureInfo.InvariantCulture);
            }
            
            if (info["AllowPaste"] != null)
            {
                item.AllowPaste = Convert.ToBoolean(info["AllowPaste"].ToString(),
                                                    CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The common item keys are applied first, so ZIndex is required here too.
        /// </summary>
        public static void SetFromSerializationInfo(this IShape shape, SerializationInfo info)
        {
            SetFromSerializationInfo((IDiagramItem) shape, info);

            if (info["Size"] != null)
            {
                // The single Size value from the writer is split back into Width and Height. Both
                // are set only if the string parses.
                Size? size = info["Size"].ToString().ToSize();
                if (size != null)
                {
                    shape.Width = size.Value.Width;
                    shape.Height = size.Value.Height;
                }
            }
            
            if (info["RotationAngle"] != null)
            {
                shape.RotationAngle = Convert.ToDouble(info["RotationAngle"].ToString(), CultureInfo.InvariantCulture);
            }
            
            // TryParse with NumberStyles.Float accepts forms such as "1.5E2". A value that does
            // not parse is ignored, and the shape keeps its current limit.
            double d;
            if (info["MinWidth"] != null && Double.TryParse(info["MinWidth"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                shape.MinWidth = d;
            }
            
            if (info["MinHeight"] != null && Double.TryParse(info["MinHeight"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                shape.MinHeight = d;
            }
            
            if (info["MaxWidth"] != null && Double.TryParse(info["MaxWidth"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                shape.MaxWidth = d;
            }
            
            if (info["MaxHeight"] != null && Double.TryParse(info["MaxHeight"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                shape.MaxHeight = d;
            }
        }

        /// <summary>
        /// The cap types and cap sizes are read without null checks, so those four keys must be
        /// present. The connector positions and the start and end points are optional.
        /// </summary>
        public static void SetFromSerializationInfo(this IConnection connection, SerializationInfo info)
        {
            SetFromSerializationInfo((IDiagramItem) connection, info);

            connection.SourceCapType = info["SourceCapType"].ToEnum<CapType>();
            connection.TargetCapType = info["TargetCapType"].ToEnum<CapType>();
            
            if (info["SourceConnectorPosition"] != null)
            {
                connection.SourceConnectorPosition = info["SourceConnectorPosition"].ToString();
            }

            if (info["TargetConnectorPosition"] != null)
            {
                connection.TargetConnectorPosition = info["TargetConnectorPosition"].ToString();
            }
            
            // If the key is missing, ToString on null throws. A present value that ToSize cannot
            // parse is skipped.
            Size? sourceCapSize = info["SourceCapSize"].ToString().ToSize();
            if (sourceCapSize != null)
            {
                // The Size read back is cast to float, giving the SizeF that the connection
                // property takes.
                connection.SourceCapSize = new SizeF((float)sourceCapSize.Value.Width, (float)sourceCapSize.Value.Height);
            }
            
            Size? targetCapSize = info["TargetCapSize"].ToString().ToSize();
            if (targetCapSize != null)
            {
                connection.TargetCapSize = new SizeF((float)targetCapSize.Value.Width, (float)targetCapSize.Value.Height);
            }
            
            // Points are restored only when they parse. Source and Target attachment Ids are not
            // read here.
            if (info["StartPoint"] != null)
            {
                Point? startPoint = info["StartPoint"].ToString().ToPoint();
                if (startPoint != null)
                {
                    connection.StartPoint = startPoint.Value;
                }
            }
            
            if (info["EndPoint"] != null)
            {
                Point? endPoint = info["EndPoint"].ToString().ToPoint();
                if (endPoint != null)
                {
                    connection.EndPoint = endPoint.Value;
                }
            }
        }

        /// <summary>
        /// All three keys are optional. Title and Description take the ToString text of the stored
        /// value.
        /// </summary>
        public static void SetFromSerializationInfo(this DiagramMetadata metadata, SerializationInfo info)
        {
            if (info["Id"] != null)
            {
                metadata.Id = info["Id"].ToString();
            }

            if (info["Title"] != null)
            {
                metadata.Title = info["Title"].ToString();
            }

            if (info["Description"] != null)
            {
                metadata.Description = info["Description"].ToString();
            }
        }

        /// <summary>
        /// The metadata is applied and MetadataDeserialized is published, with the same info,
        /// before any of the view settings below are changed.
        /// </summary>
        public static void SetFromSerializationInfo(this IGraphInternal graph, SerializationInfo info)
        {
            if (graph != null)
            {
                graph.Metadata.SetFromSerializationInfo(info);
                graph.PublishDiagramEvent(DiagramEvent.MetadataDeserialized, info);
            }

            if (info["Zoom"] != null)
            {
                graph.Zoom = Convert.ToDouble(info["Zoom"].ToString(), CultureInfo.InvariantCulture);
            }

            // A combined Position key takes priority. Without it, PositionX and PositionY each
            // replace one coordinate of the current position. For example, a current position of
            // (10, 20) with only PositionX "5" becomes (5, 20).
            if (info["Position"] != null)
            {
                // ToPoint must succeed here: unlike the item reader, a null result is not checked,
                // so .Value throws.
                graph.Position = info["Position"].ToString().ToPoint().Value;
            }
            else
            {
                // The changes are made to a local copy and then assigned back in one step, so the
                // Position setter runs once even when both coordinates change.
                Point position = graph.Position;
                if (info["PositionX"] != null)
                {
                    position.X = Convert.ToDouble(info["PositionX"].ToString(), CultureInfo.InvariantCulture);
                }

                if (info["PositionY"] != null)
                {
                    position.Y = Convert.ToDouble(info["PositionY"].ToString(), CultureInfo.InvariantCulture);
                }

                graph.Position = position;
            }

            if (info["IsRotationEnabled"] != null)
            {
                graph.IsRotationEnabled = Convert.ToBoolean(info["IsRotationEnabled"].ToString(),
                                                            CultureInfo.InvariantCulture);
            }

            if (info["IsEditable"] != null)
            {
                graph.IsEditable = Convert.ToBoolean(info["IsEditable"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["IsDraggingEnabled"] != null)
            {
                graph.IsDraggingEnabled = Convert.ToBoolean(info["IsDraggingEnabled"].ToString(),
                                                            CultureInfo.InvariantCulture);
            }

            if (info["IsPanEnabled"] != null)
            {
                graph.IsPanEnabled = Convert.ToBoolean(info["IsPanEnabled"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["IsZoomEnabled"] != null)
            {
                graph.IsZoomEnabled = Convert.ToBoolean(info["IsZoomEnabled"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["IsConnectorsManipulationEnabled"] != null)
            {
                graph.IsConnectorsManipulationEnabled = Convert.ToBoolean(
                    info["IsConnectorsManipulationEnabled"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["IsManipulationAdornerVisible"] != null)
            {
                graph.IsManipulationAdornerVisible = Convert.ToBoolean(
                    info["IsManipulationAdornerVisible"].ToString(), CultureInfo.InvariantCulture);
            }

            // Some stored key names differ from the property names. IsSnapEnabled sets
            // IsSnapToGridEnabled.
            if (info["IsSnapEnabled"] != null)
            {
                graph.IsSnapToGridEnabled = Convert.ToBoolean(info["IsSnapEnabled"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["IsResizingEnabled"] != null)
            {
                graph.IsResizingEnabled = Convert.ToBoolean(info["IsResizingEnabled"].ToString(),
                    CultureInfo.InvariantCulture);
            }
            
            if (info["IsBackgroundSurfaceVisible"] != null)
            {
                graph.IsBackgroundSurfaceVisible = Convert.ToBoolean(
                    info["IsBackgroundSurfaceVisible"].ToString(), CultureInfo.InvariantCulture);
            }

            // The stored text is parsed with ToEnum into SelectionMode.
            if (info["SelectionMode"] != null)
            {
                graph.SelectionMode = info["SelectionMode"].ToString().ToEnum<SelectionMode>();
            }
            
            // The snap steps are parsed as Int32, so a fractional value such as "10.5" throws
            // FormatException.
            if (info["SnapX"] != null)
            {
                graph.SnapX = Convert.ToInt32(info["SnapX"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["SnapY"] != null)
            {
                graph.SnapY = Convert.ToInt32(info["SnapY"].ToString(), CultureInfo.InvariantCulture);
            }

            if (info["AllowDelete"] != null)
            {
                graph.AllowDelete = Convert.ToBoolean(info["AllowDelete"].ToString(), CultureInfo.InvariantCulture);
            }
            
            if (info["AllowCut"] != null)
            {
                graph.AllowCut = Convert.ToBoolean(info["AllowCut"].ToString(),
                                                  CultureInfo.InvariantCulture);
            }
            
            if (info["AllowCopy"] != null)
            {
                graph.AllowCopy = Convert.ToBoolean(info["AllowCopy"].ToString(),
                                                   CultureInfo.InvariantCulture);
            }
            
            if (info["AllowPaste"] != null)
            {
                graph.AllowPaste = Convert.ToBoolean(info["AllowPaste"].ToString(),
                                                    CultureInfo.InvariantCulture);
            }
            
            // More keys that differ from their properties: RoundedCorners, Bridges and Routing set
            // ConnectionRoundedCorners, ConnectionBridge and RouteConnections.
            if (info["RoundedCorners"] != null)
            {
                graph.ConnectionRoundedCorners = Convert.ToBoolean(info["RoundedCorners"].ToString(), CultureInfo.InvariantCulture);
            }
            
            if (info["Bridges"] != null)
            {
                graph.ConnectionBridge = info["Bridges"].ToString().ToEnum<BridgeType>();
            }
            
            if (info["Routing"] != null)
            {
                graph.RouteConnections = Convert.ToBoolean(info["Routing"].ToString(), CultureInfo.InvariantCulture);
            }
        }

        public static string[] GetAssemblyNames(string qualifyingNames)
        {
            string[] separators = {AssemblyQualifyingNameSeparator};

            var assemblyNames = qualifyingNames.Split(separators, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < assemblyNames.Length; i++)
            {
                // The ordinal search is case-sensitive and ignores the current culture. The
                // leading comma and space are part of the pattern, so they are cut off together
                // with the version details.
                int indexOfQualifying = assemblyNames[i].IndexOf(", Version=", StringComparison.Ordinal);
                if (indexOfQualifying != -1)
                {
                    // Removing unnecessary information: ", Version=4.5.0.4, Culture=neutral, PublicKeyToken=null"
                    assemblyNames[i] = assemblyNames[i].Substring(0, indexOfQualifying);
                }
            }

            return assemblyNames;
        }
    }
}
