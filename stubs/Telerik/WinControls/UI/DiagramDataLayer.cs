// Part of the stand-in for the UI library's diagram: the layer that builds shapes and connections from a data source (a data set, data table or list) by the member names it is given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Design;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    public class DiagramDataLayer
    {
        private readonly RadDiagramElement diagram;
        private object dataSource;

        public DiagramDataLayer(RadDiagramElement diagram)
        {
            this.diagram = diagram;
        }

        public event DiagramItemDataBindingEventHandler ItemDataBound;

        public object DataSource
        {
            get
            {
                return this.dataSource;
            }

            set
            {
                this.dataSource = value;
                this.Rebind(value);
            }
        }

        public bool IsDataBound
        {
            get { return this.dataSource != null; }
        }


        public string ShapeDataMember { get; set; }

        public string ShapeIdMember { get; set; }

        public string ShapeTextMember { get; set; }

        public string ShapeTypeMember { get; set; }

        public string ShapeXMember { get; set; }

        public string ShapeYMember { get; set; }

        public string ShapeWidthMember { get; set; }

        public string ShapeHeightMember { get; set; }

        public string ConnectionDataMember { get; set; }

        public string ConnectionSourceShapeIdMember { get; set; }

        public string ConnectionTargetShapeIdMember { get; set; }

        public string ConnectionSourceConnectorMember { get; set; }

        public string ConnectionTargetConnectorMember { get; set; }

        public string ConnectionSourceCapTypeMember { get; set; }

        public string ConnectionTargetCapTypeMember { get; set; }

        public string ConnectionTextMember { get; set; }

        /// <summary>
        /// Clears the diagram and makes a shape for each row of the shape list and a connection for each row of the connection list.
        /// </summary>
        public void Rebind(object source)
        {
            if (source == null)
            {
                return;
            }

            this.diagram.Clear();
            var shapesById = new Dictionary<string, IShape>();
            foreach (object row in GetList(source, this.ShapeDataMember))
            {
                var shape = new RadDiagramShape();
                string id = GetString(row, this.ShapeIdMember);
                shape.Text = GetString(row, this.ShapeTextMember) ?? string.Empty;
                double value;
                if (TryGetDouble(row, this.ShapeWidthMember, out value))
                {
                    shape.Width = value;
                }

                if (TryGetDouble(row, this.ShapeHeightMember, out value))
                {
                    shape.Height = value;
                }

                double x;
                double y;
                TryGetDouble(row, this.ShapeXMember, out x);
                TryGetDouble(row, this.ShapeYMember, out y);
                shape.Position = new Point(x, y);
                shape.DataBoundItem = row;
                this.diagram.AddShape(shape);
                if (id != null)
                {
                    shapesById[id] = shape;
                }

                this.OnItemDataBound(shape, row);
            }

            foreach (object row in GetList(source, this.ConnectionDataMember))
            {
                IShape sourceShape;
                IShape targetShape;
                shapesById.TryGetValue(GetString(row, this.ConnectionSourceShapeIdMember) ?? string.Empty, out sourceShape);
                shapesById.TryGetValue(GetString(row, this.ConnectionTargetShapeIdMember) ?? string.Empty, out targetShape);
                var connection = new RadDiagramConnection();
                string sourceConnector = GetString(row, this.ConnectionSourceConnectorMember);
                string targetConnector = GetString(row, this.ConnectionTargetConnectorMember);
                if (sourceConnector != null)
                {
                    connection.SourceConnectorPosition = sourceConnector;
                }

                if (targetConnector != null)
                {
                    connection.TargetConnectorPosition = targetConnector;
                }

                connection.Source = sourceShape;
                connection.Target = targetShape;
                connection.Text = GetString(row, this.ConnectionTextMember) ?? string.Empty;
                connection.DataBoundItem = row;
                this.diagram.AddConnection(connection);
                this.OnItemDataBound(connection, row);
            }
        }

        /// <summary>
        /// Writes a changed place, size or text of a bound shape back to its data item.
        /// </summary>
        public void SyncShapesPropertiesToDataItem(RadDiagramShape shape, string propertyName)
        {
            object row = shape.DataBoundItem;
            if (row == null)
            {
                return;
            }

            switch (propertyName)
            {
                case "Position":
                    SetValue(row, this.ShapeXMember, shape.Position.X);
                    SetValue(row, this.ShapeYMember, shape.Position.Y);
                    break;
                case "Width":
                    SetValue(row, this.ShapeWidthMember, shape.Width);
                    break;
                case "Height":
                    SetValue(row, this.ShapeHeightMember, shape.Height);
                    break;
                case "Text":
                    SetValue(row, this.ShapeTextMember, shape.Text);
                    break;
            }
        }

        private static void SetValue(object row, string member, object value)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(row).Find(member, true);
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(row, Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, CultureInfo.InvariantCulture));
            }
        }

        private static IEnumerable GetList(object source, string member)
        {
            if (source is IList && string.IsNullOrEmpty(member))
            {
                return (IList)source;
            }

            return ListBindingHelper.GetList(source, member) as IEnumerable ?? Enumerable.Empty<object>();
        }

        private static string GetString(object row, string member)
        {
            if (string.IsNullOrEmpty(member) || row == null)
            {
                return null;
            }

            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            object value = property == null ? null : property.GetValue(row);
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool TryGetDouble(object row, string member, out double value)
        {
            return double.TryParse(GetString(row, member), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private void OnItemDataBound(object item, object dataItem)
        {
            if (this.ItemDataBound != null)
            {
                this.ItemDataBound(this, new DiagramItemDataBindingEventArgs(item, dataItem));
            }
        }
    }
}
