/*
 * Draws a diagram shape through an inner LightVisualElement child. Back color, border, text,
 * tooltip and element shape are passed on to that element so the outer shape and the child stay in
 * step. Every property change redraws the root element. When the shape is data bound and placed in
 * a diagram, a fixed set of property names is also pushed to the diagram's data layer. Serialize
 * writes shape, colors, text, tag, font, border and image into a SerializationInfo. Deserialize
 * reads them back, accepting alternate key names, and rebuilds the element shape from its string
 * form or from a geometry string, then scales the path to the shape's size.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.Elements;
using System.Drawing;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Image = System.Drawing.Image;
using PathGeometry = Telerik.WinControls.UI.Diagrams.MissingTypes.PathGeometry;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI.Diagrams;
using System.ComponentModel;
using Telerik.WinControls.Shapes;
using System.Windows.Forms;
using Point = Telerik.Windows.Diagrams.Core.Point;

#endregion

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a shape in a diagram.
    /// </summary>
    public class RadDiagramShape : RadDiagramShapeBase, IGeometryShape, ISupportMouseOver
    {
        #region Fields

        /// <summary>
        /// This inner element paints the fill, border, text and image. It is created with the shape
        /// but only becomes a child in CreateChildElements.
        /// </summary>
        private LightVisualElement diagramShapeElement = new LightVisualElement();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDiagramShape"/> class.
        /// </summary>
        public RadDiagramShape()
        {

        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets or sets a value indicating whether the element should paint its border
        /// </summary>
        [Description("Indicates whether the element should paint its border"), Category("Appearance")]
        [DefaultValue(false)]
        public virtual new bool DrawBorder
        {
            // Only the inner element holds this value. Because the property is declared 'new',
            // code that uses a base-typed reference reaches the base member instead.
            get
            {
                return this.diagramShapeElement.DrawBorder;
            }
            set
            {
                this.diagramShapeElement.DrawBorder = value;
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the shape visual element.
        /// </summary>
        [Browsable(false)]
        public LightVisualElement DiagramShapeElement
        {
            get
            {
                return this.diagramShapeElement;
            }
            // The setter only swaps the reference. It does not add the new element to Children or
            // copy any settings from the old one.
            set
            {
                this.diagramShapeElement = value;
            }
        }

        /// <summary>
        /// Gets or sets the background of the shape
        /// </summary>
        public override Color BackColor
        {
            // The getter reads the inner element. The setter writes both the base property and the
            // inner element, so a value set here is seen by both.
            get
            {
                return this.diagramShapeElement.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.diagramShapeElement.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that specifies the border color and/or pattern.
        /// </summary>
        public override Brush BorderBrush
        {
            get
            {
                return base.BorderBrush;
            }
            // The base always stores the brush. Only a SolidBrush passes its color on to the inner
            // element's BorderColor. Any other brush, or null, leaves the previous border color in
            // place.
            set
            {
                base.BorderBrush = value;
                if (value is SolidBrush)
                {
                    this.diagramShapeElement.BorderColor = ((SolidBrush)value).Color;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text that appears as a tooltip.
        /// </summary>
        public override string ToolTipText
        {
            // Reads come from the inner element. Writes go to both the base property and the inner
            // element.
            get
            {
                return this.diagramShapeElement.ToolTipText;
            }
            set
            {
                base.ToolTipText = value;
                this.diagramShapeElement.ToolTipText = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the shape is enabled.
        /// </summary>
        public override bool IsEnabled
        {
            // Reads return Enabled. A write also turns the manipulation adorner, resizing,
            // rotation and dragging on or off together. Setting true therefore enables rotation,
            // which CreateChildElements leaves untouched.
            get
            {
                return this.Enabled;
            }
            set
            {
                base.Enabled = value;
                this.IsManipulationAdornerVisible = value;
                this.IsResizingEnabled = value;
                this.IsRotationEnabled = value;
                this.IsDraggingEnabled = value;
            }
        }

        #endregion

        #region Cloning

        /// <summary>
        /// Creates visual elements children.
        /// </summary>
        protected override void CreateChildElements()
        {
            // The base children are created first, so the inner element is added after them.
            base.CreateChildElements();
            
            this.diagramShapeElement.Text = String.Empty;
            this.diagramShapeElement.TextWrap = true;
            this.diagramShapeElement.BypassLayoutPolicies = true;

            // With a solid gradient style and one color, the fill is drawn from BackColor.
            this.diagramShapeElement.BackColor2 = Color.LightBlue;
            this.diagramShapeElement.GradientStyle = GradientStyles.Solid;
            this.diagramShapeElement.DrawFill = true;
            // This round-rect shape is the default. Setting ElementShape, or a deserialized shape,
            // replaces it.
            this.diagramShapeElement.Shape = new RoundRectShape(50);
            this.diagramShapeElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            this.diagramShapeElement.BorderGradientStyle = GradientStyles.Solid;
            this.diagramShapeElement.NumberOfColors = 1;
            this.diagramShapeElement.SmoothingMode = SmoothingMode.HighQuality;
            // Smoothing is set on both the outer shape and the inner element.
            this.SmoothingMode = SmoothingMode.HighQuality;
            this.Children.Add(this.diagramShapeElement);

            // Max sizes are unbounded, so the only limits on size are other constraints.
            this.MaxHeight = double.PositiveInfinity;
            this.MaxWidth = double.PositiveInfinity;


            // Because these defaults are not zero, Deserialize and ParseGeometry use a path's own
            // bounds as the size only if something else has set a size of zero.
            this.Width = 100;
            this.Height = 100;

            // Rotation is not enabled here. It is switched on only through IsEnabled.
            this.IsManipulationAdornerVisible = true;
            this.IsResizingEnabled = true;
            this.IsDraggingEnabled = true;
        }

        #endregion
        #region Public Properties

		/// <summary>
        /// Gets or sets the color of the shape.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use the BackColor property instead")]
        public Color InternalElementColor
        {
            get
            {
                return this.diagramShapeElement.BackColor;
            }
            // Unlike the BackColor setter, this writes only the inner element and leaves
            // base.BackColor unchanged. The name it raises is not in the data-sync list, so no
            // data item is updated.
            set
            {
                this.diagramShapeElement.BackColor = value;
                this.OnNotifyPropertyChanged("InternalElementColor");
            }
        }

        /// <summary>
        /// Gets or sets the caption of the shape.
        /// </summary>
        public override string Text
        {
            // The getter reads the inner element's text.
            get
            {
                return this.diagramShapeElement.Text;
            }
            // Both names are raised so listeners on either one refresh. Only "Text" leads to a
            // data-item sync.
            set
            {
                base.Text = value;
                this.diagramShapeElement.Text = value;
                this.OnNotifyPropertyChanged("Text");
                this.OnNotifyPropertyChanged("ShapeText");
            }
        }

        /// <summary>
        /// Gets or sets the caption of the shape.
        /// </summary>
        [Obsolete("Use the Text property instead"), Browsable(false)]
        public virtual string ShapeText
        {
            get
            {
                // This getter reads base.Text, not the inner element. The two match once either
                // setter has run.
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.diagramShapeElement.Text = value;
                this.OnNotifyPropertyChanged("Text");
                this.OnNotifyPropertyChanged("ShapeText");
            }
        }

        /// <summary>
        /// Gets or sets the shape of the <see cref="RadDiagramShape"/> instance.
        /// </summary>
        [Browsable(false)]
        public virtual ElementShape ElementShape
        {
            get
            {
                return this.diagramShapeElement.Shape;
            }
            // The equality check lets a round trip end. The inner shape is set before this.Shape.
            // If that assignment raises a "Shape" change, OnPropertyChanged passes the same value
            // back here, the check fails, and nothing more is raised.
            set
            {
                if (this.diagramShapeElement.Shape != value)
                {
                    this.diagramShapeElement.Shape = value;
                    this.Shape = value;
                    this.OnNotifyPropertyChanged("ElementShape");
                }
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Determines whether the specified property should be serialized.
        /// </summary>
        /// <param name="property">The property to check.</param>
        /// <returns>True if the specified property should be serialized, false otherwise.</returns>
        public override bool? ShouldSerializeProperty(PropertyDescriptor property)
        {
            // Text and Shape are always serialized, whatever their value. All other properties are
            // decided by the base.
            if (property.Name == "Text")
            {
                return true;
            }

            if (property.Name == "Shape")
            {
                return true;
            }

            return base.ShouldSerializeProperty(property);
        }

        /// <summary>
        /// Called when a property of the shape has changed.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // The rotation angle is narrowed from double to float for the visual transform.
            if (propertyName == "RotationAngle")
            {
                this.AngleTransform = (float)this.RotationAngle;
            }

            // Any property change redraws the whole tree when the shape is attached to one.
            if (this.ElementTree != null)
            {
                this.ElementTree.RootElement.Invalidate();
            }

            this.SyncPropertiesWithDataBoundItems(propertyName);
        }

        /// <summary>
        /// Fires the RadPropertyChangedEvent event.
        /// </summary>
        /// <param name="e">A RadPropertyChangedEventArgs that contains the event data.</param>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Name == "Text")
            {
                // Adding string.Empty turns a null new value into "". The value then reaches the
                // inner element through ShapeText.
                this.ShapeText = e.NewValue + string.Empty;
            }
            else if (e.Property.Name == "StrokeDashArray")
            {
                // A null dash array returns the border to solid. Otherwise the pattern is set
                // before the style is switched to Custom.
                if (this.StrokeDashArray == null)
                {
                    this.diagramShapeElement.BorderDashStyle = DashStyle.Solid;
                }
                else
                {
                    this.diagramShapeElement.BorderDashPattern = this.StrokeDashArray.ToArray<float>();
                    this.diagramShapeElement.BorderDashStyle = DashStyle.Custom;
                }
            }
            else if (e.Property.Name == "StrokeThickness")
            {
                // The stroke thickness becomes the inner element's border width, narrowed to
                // float.
                this.diagramShapeElement.BorderWidth = (float)this.StrokeThickness;
            } 
            else if(e.Property.Name == "Shape")
            {
                // This passes a changed base Shape on to the inner element. The equality check in
                // ElementShape ends the loop with the setter.
                this.ElementShape = Shape;
            }

            this.SyncPropertiesWithDataBoundItems(e.Property.Name);
        }

        /// <summary>
        /// Synchronizes the properties of the instance with the ones of its databound item.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        private void SyncPropertiesWithDataBoundItems(string propertyName)
        {
            // Sync happens only when there is a bound item and a diagram whose data layer can
            // receive it.
            if (this.DataBoundItem == null ||
                this.Diagram == null)
            {
                return;
            }

            // Only these seven property names are pushed to the data item. All other changes stay
            // local.
            if (propertyName == "Bounds" ||
                propertyName == "Position" ||
                propertyName == "Height" ||
                propertyName == "Width" || 
                propertyName == "Shape" ||
                propertyName == "Text" ||
                propertyName == "Id")
            {
                this.Diagram.DataLayer.SyncShapesPropertiesToDataItem(this, propertyName);
            }
        }

        /// <summary>
        /// Firef when notify property is changed
        /// </summary>
        /// <param name="propertyName">Property name</param>
        protected override void OnNotifyPropertyChanged(string propertyName)
        {
            // Notifications raised by this class's setters reach the data item through this
            // override.
            base.OnNotifyPropertyChanged(propertyName);

            this.SyncPropertiesWithDataBoundItems(propertyName);
        }

        #endregion

        #region Geometry support

        /// <summary>
        /// Occurs when the geometry has been changed.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<PropertyEventArgs<Geometry>> GeometryChanged;

        /// <summary>
        /// Gets or sets the shape's geometry.
        /// </summary>
        [Browsable(false)]
        public Geometry Geometry
        {
            get
            {
                // The value is stored as a RadProperty. Setting it runs OnGeometryPropertyChanged,
                // which raises GeometryChanged. Nothing in this class builds ElementShape from
                // this property.
                return (Geometry)this.GetValue(GeometryProperty);
            }
            set
            {
                this.SetValue(GeometryProperty, value);
            }
        }

        #endregion

        #region Serialization
        /// <summary>
        /// Serializes the state of the RadDiagramShape 
        /// </summary>
        /// <returns>Returns the state of the RadDiagramShape</returns>
        public override SerializationInfo Serialize()
        {
            SerializationInfo serializationInfo = base.Serialize();
            // The shape is always written as text by ElementShapeConverter. Deserialize reads it
            // back with the same converter.
            serializationInfo["ElementShape"] = RadDiagramShape.ConvertShapeToString(this.ElementShape);

            // The fore color is written only when it differs from Colors.Gray, and under the key
            // "Foreground". Deserialize checks "ForeColor" first and then "Foreground".
            if (this.ForeColor != Telerik.WinControls.UI.Diagrams.Colors.Gray)
            {
                serializationInfo["Foreground"] = this.ForeColor.ToHexColor();
            }

            if (this.BackColor != Telerik.WinControls.UI.Diagrams.Colors.Gray)
            {
                serializationInfo["BackColor"] = this.BackColor.ToHexColor();
            }

            // Only a solid brush's color can be written. Other brush types are not saved.
            if (this.BorderBrush != null && this.BorderBrush is SolidBrush)
            {
                serializationInfo["BorderBrush"] = ((SolidBrush)this.BorderBrush).Color.ToHexColor();
            }

            // Text is always written, even when it is empty.
            serializationInfo["Text"] = this.Text;

            // The tag is saved only as its ToString text, so after a round trip Tag holds a
            // string.
            if (this.Tag != null)
                serializationInfo["Tag"] = this.Tag.ToString();

            // Font entries are written only for a font that differs from the default control font.
            // The three keys are always written together.
            if (this.Font != Control.DefaultFont)
            {
                serializationInfo["FontFamily"] = this.Font.FontFamily.Name;
                serializationInfo["FontSize"] = this.Font.Size;
                // The style is written by its flag names. For example, Bold|Italic becomes "Bold,
                // Italic", and Deserialize finds each name with Contains.
                serializationInfo["FontWeight"] = this.Font.Style.ToString();
            }

            // DrawBorder is written only when true, as "True". Its absence on load means no
            // explicit value.
            if (DrawBorder)
            {
                serializationInfo["DrawBorder"] = DrawBorder.ToString();
            }

            if (this.diagramShapeElement.Image != null)
            {
                // If image conversion throws, the exception is discarded and serialization goes on
                // without the image.
                try
                {
                    string imageString = TelerikHelper.ImageToString(diagramShapeElement.Image);
                    serializationInfo["Image"] = imageString;
                }
                catch (Exception ex)
                {

                }
            }



            return serializationInfo;
        }

        /// <summary>
        /// Convert a value to ElementShape
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns>Returns the converted value</returns>
        internal static object ConvertShapeToString(ElementShape value)
        {
            ElementShapeConverter converter = new ElementShapeConverter();
            object obj = converter.ConvertTo(value, typeof(string));

            return obj;
        }

        /// <summary>
        /// Convert a string to ElementShape
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns>Returns the converted string</returns>
        internal static object ConvertShapeFromString(string value)
        {
            ElementShapeConverter converter = new ElementShapeConverter();
            return converter.ConvertFrom(value);
        }

        /// <summary>
        /// Deserializes the state of the RadDiagramShape
        /// </summary>
        /// <param name="info">A SerializationInfo that contains the containing the state of a RadDiagramShape</param>
        public override void Deserialize(SerializationInfo info)
        {
            base.Deserialize(info);
            // The keys are tried in order: ElementShape, then Geometry, then neither. With neither
            // key, ElementShape is cleared to null.
            if (info["ElementShape"] != null)
            {
                this.ElementShape = (ElementShape)ConvertShapeFromString(info["ElementShape"].ToString());

                // A path shape is scaled from its own bounds to the shape's current size.
                PathElementShape path = this.ElementShape as PathElementShape;

                if (path != null)
                {
                    GraphicsPath graphicsPath = path.Path;
                    RectangleF bounds = graphicsPath.GetBounds();

                    if (this.Width == 0)
                    {
                        this.Width = bounds.Width;
                    }

                    if (this.Height == 0)
                    {
                        this.Height = bounds.Height;
                    }

                    using (Matrix matrix = new Matrix())
                    {
                        // The scale is applied around the origin, so the path's offset scales too.
                        // For example, bounds of 50×20 at (10,10) in a 100×100 shape scale by 2
                        // and 5, and the path then starts at (20,50).
                        matrix.Scale((float)(this.Width / bounds.Width), (float)(this.Height / bounds.Height));
                        graphicsPath.Transform(matrix);
                    }

                    // The scaled path becomes a new PathElementShape owned by this shape.
                    this.ElementShape = new PathElementShape(graphicsPath, this);
                }
            }
            else if (info["Geometry"] != null)
            {
                // With transforms false, ParseGeometry does not apply TotalTransform to the
                // points.
                var transforms = false;
                var geometryAsString = info["Geometry"].ToString();
                this.ParseGeometry(geometryAsString, transforms);
            }
            else
            {
                this.ElementShape = null;
            }

            // "BackColor" is used if present, with "InternalElementColor" as a fallback. FromHtml
            // then parses the stored text.
            var background = info["BackColor"];

            if (background == null)
            {
                background = info["InternalElementColor"];
            }

            if (background != null)
            {
                this.BackColor = ColorTranslator.FromHtml(background.ToString());
            }

            // This is read after the keys above, so when "Background" is present it replaces them.
            var backgroundFallback = info["Background"];
            if (backgroundFallback != null)
            {
                this.BackColor = ColorTranslator.FromHtml(backgroundFallback.ToString());
            }

            var borderBrush = info["BorderBrush"];

            // A saved border brush turns the border on. A "DrawBorder" entry, read last, can still
            // override that.
            if (borderBrush != null)
            {
                this.BorderBrush = new SolidBrush(ColorTranslator.FromHtml(borderBrush.ToString()));
                this.DrawBorder = true;
            }

            // "Text" is used if present, with "ShapeText" as a fallback.
            var text = info["Text"];
            if (text == null)
            {
                text = info["ShapeText"];
            }

            if (text != null)
            {
                this.Text = text.ToString();
            }

            var tagObj = info["Tag"];
            if (tagObj != null)
            {
                // The stored object is assigned as is. After Serialize, that object is the tag's
                // text.
                this.Tag = tagObj;
            }

            var foreColor = info["ForeColor"];
            if (foreColor == null)
            {
                foreColor = info["Foreground"];
            }
            if (foreColor != null)
            {
                this.ForeColor = ColorTranslator.FromHtml(foreColor.ToString());
            }

            var fontFamily = info["FontFamily"];

            // A FontFamily entry is expected to come with a FontSize entry, as Serialize writes
            // them. The size is parsed with the invariant culture, so "12.5" reads as 12.5 on any
            // machine.
            if (fontFamily != null)
            {
                var fontSizeObj = info["FontSize"];
                var fontSize = Convert.ToDouble(fontSizeObj.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                var fontStyleObj = info["FontWeight"];
                FontStyle fontStyle = FontStyle.Regular;
                // Each style flag is found by name. Without a FontWeight entry the font stays
                // Regular.
                if (fontStyleObj != null)
                {
                    if (fontStyleObj.ToString().Contains("Bold"))
                    {
                        fontStyle |= FontStyle.Bold;
                    }

                    if (fontStyleObj.ToString().Contains("Italic"))
                    {
                        fontStyle |= FontStyle.Italic;
                    }

                    if (fontStyleObj.ToString().Contains("Underline"))
                    {
                        fontStyle |= FontStyle.Underline;
                    }

                    if (fontStyleObj.ToString().Contains("Strikeout"))
                    {
                        fontStyle |= FontStyle.Strikeout;
                    }
                }

                Font font;

                // If the font cannot be built from the saved values, the default control font is
                // used.
                try
                {
                    font = new Font(fontFamily.ToString(), (float)fontSize, fontStyle);
                }
                catch
                {
                    font = Control.DefaultFont;
                }

                this.Font = font;
            }

            if (info["Image"] != null)
            {
                // If image decoding throws, the exception is discarded and the inner element keeps
                // its current image.
                try
                {
                    Image imageFromString = TelerikHelper.ImageFromString(info["Image"].ToString());
                    diagramShapeElement.Image = imageFromString;
                }
                catch (Exception ex)
                {

                }
            }

            // This is read last, so a saved DrawBorder value wins over the border-brush default
            // above. bool.Parse accepts "True" or "False" in any case.
            if (info["DrawBorder"] != null)
            {
                DrawBorder = bool.Parse(info["DrawBorder"].ToString());
            }
        }

        /// <summary>
        /// Converts a path string to a PathGeometry and rebuilds ElementShape from it. If the
        /// result is not a PathGeometry, nothing changes. Within each figure, previousPoint tracks
        /// the current pen position. Each segment becomes its own GraphicsPath joined to the result
        /// with connect set to true. The combined path is then scaled to the shape's size, as in
        /// Deserialize.
        /// </summary>
        private void ParseGeometry(string geometryAsString, bool transforms)
        {
            StringToPathGeometryConverter converter = new StringToPathGeometryConverter();

            GraphicsPath graphicsPath = new GraphicsPath();

            PathGeometry pathGeometry = converter.Convert(geometryAsString) as PathGeometry;

            if (pathGeometry != null)
            {
                foreach (var figure in pathGeometry.Figures)
                {
                    Point previousPoint = figure.StartPoint;

                    foreach (var segment in figure.Segments)
                    {
                        // Despite its name, arcSegment holds a LineSegment. Each such segment
                        // becomes a two-point line from previousPoint to its point.
                        var arcSegment = segment as Telerik.WinControls.UI.Diagrams.MissingTypes.LineSegment;

                        if (arcSegment != null)
                        {
                            GraphicsPath path = new GraphicsPath();

                            List<Point> points = new List<Point>();
                            points.Add(previousPoint);
                            points.Add(arcSegment.Point);

                            previousPoint = arcSegment.Point;

                            PointF[] converted = new PointF[points.Count];

                            for (int i = 0; i < points.Count; i++)
                            {
                                converted[i] = (PointF)(points[i]);
                            }

                            // Points are mapped through TotalTransform only when transforms is
                            // true.
                            if (transforms)
                            {
                                var diagramMatrix = this.TotalTransform;
                                diagramMatrix.TransformPoints(converted);
                            }

                            if (converted.Length > 1)
                            {
                                path.AddLines(converted);
                            }

                            graphicsPath.AddPath(path, true);
                        }

                        var pathSegment = segment as Telerik.WinControls.UI.Diagrams.MissingTypes.ArcSegment;

                        if (pathSegment != null)
                        {
                            // The arc is built only from previousPoint and the segment's end
                            // point. See GetPathFromArcSegment.
                            var path = this.GetPathFromArcSegment(pathSegment, previousPoint);

                            graphicsPath.AddPath(path, true);
                        }

                        var polyLinePath = segment as Telerik.WinControls.UI.Diagrams.MissingTypes.PolyLineSegment;

                        if (polyLinePath != null)
                        {
                            List<Point> points = polyLinePath.Points;

                            GraphicsPath path = new GraphicsPath();

                            // One extra slot holds the start point. For example, three polyline
                            // points give a four-point line starting at previousPoint.
                            PointF[] converted = new PointF[points.Count + 1];
                            converted[0] = (PointF)previousPoint;

                            for (int i = 0; i < points.Count; i++)
                            {
                                converted[i + 1] = (PointF)points[i];

                            }

                            if (transforms)
                            {
                                var diagramMatrix = this.TotalTransform;
                                diagramMatrix.TransformPoints(converted);
                            }

                            // With no points the array holds only the start point. Nothing is
                            // drawn and previousPoint stays as it was.
                            if (converted.Length > 1)
                            {
                                path.AddLines(converted);
                                previousPoint = (Point)converted[converted.Length - 1];
                            }

                            graphicsPath.AddPath(path, true);
                        }

                        var bezierPath = segment as Telerik.WinControls.UI.Diagrams.MissingTypes.BezierSegment;

                        if (bezierPath != null)
                        {
                            GraphicsPath path = new GraphicsPath();

                            // A cubic Bezier runs from previousPoint through the two control
                            // points to Point3.
                            PointF[] converted = new PointF[4];
                            converted[0] = (PointF)previousPoint;
                            converted[1] = new PointF((float)bezierPath.Point1.X, (float)bezierPath.Point1.Y);
                            converted[2] = new PointF((float)bezierPath.Point2.X, (float)bezierPath.Point2.Y);
                            converted[3] = new PointF((float)bezierPath.Point3.X, (float)bezierPath.Point3.Y);

                            if (transforms)
                            {
                                var diagramMatrix = this.TotalTransform;
                                diagramMatrix.TransformPoints(converted);
                            }

                            if (converted.Length > 1)
                            {
                                path.AddBezier(converted[0], converted[1], converted[2], converted[3]);
                            }

                            // The curve's end becomes the start of the next segment.
                            previousPoint = (Point)converted[3];
                            graphicsPath.AddPath(path, true);
                        }
                    }

                    // A closed figure is closed in the combined path after all its segments.
                    if (figure.IsClosed)
                    {
                        graphicsPath.CloseFigure();
                    }
                }

                // As in Deserialize, a zero width or height takes the path's bounds, and the path
                // is then scaled around the origin to the final size.
                var bounds = graphicsPath.GetBounds();

                if (this.Width == 0)
                {
                    this.Width = bounds.Width;
                }

                if (this.Height == 0)
                {
                    this.Height = bounds.Height;
                }

                using (Matrix matrix = new Matrix())
                {
                    matrix.Scale((float)(this.Width / bounds.Width), (float)(this.Height / bounds.Height));
                    graphicsPath.Transform(matrix);
                }

                this.ElementShape = new PathElementShape(graphicsPath, this);
            }
        }

        /// <summary>
        /// Draws a full circle whose diameter is the distance between the start and end points,
        /// centered on their midpoint. For example, (0,0) to (6,8) gives a side of 10 and a
        /// top-left of (-2,-1), so the circle is centered at (3,4).
        /// </summary>
        private GraphicsPath GetPathFromArcSegment(Telerik.WinControls.UI.Diagrams.MissingTypes.ArcSegment arcSegment, PointF startPoint)
        {
            GraphicsPath path = new GraphicsPath();

            Point endPoint = arcSegment.Point;

            float side = (float)Math.Sqrt(Math.Pow(startPoint.X - endPoint.X, 2) + Math.Pow(startPoint.Y - endPoint.Y, 2));

            SizeF size = new SizeF(side, side);

            PointF newPoint = new PointF((float)(endPoint.X + startPoint.X - size.Width) / 2, (float)(endPoint.Y + startPoint.Y - size.Height) / 2);

            path.AddEllipse(new RectangleF(newPoint, size));

            return path;
        }

        #endregion

        #region Overrides
        protected override void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
            // After the base handling, connector children become visible when the shape is
            // selected and hidden when it is deselected.
            base.OnIsSelectedChanged(oldValue, newValue);

            foreach (RadElement element in this.GetChildrenByType(typeof(RadDiagramConnector)))
            {
                element.Visibility = newValue ? ElementVisibility.Visible : ElementVisibility.Hidden;
            }
        }

        #endregion

        #region Geometry Event

        /// <summary>
        /// Raises the GeometryChanged event.
        /// </summary>
        /// <param name="oldGeometry">The old value of the GeometryProperty.</param>
        /// <param name="newGeometry">The new value of the GeometryProperty.</param>
        protected virtual void OnGeometryChanged(Geometry oldGeometry, Geometry newGeometry)
        {
            // The event is raised only when there are subscribers. The property name comes from
            // GeometryProperty.
            if (this.GeometryChanged != null)
            {
                this.GeometryChanged(
                    this, 
                    new PropertyEventArgs<Geometry>(
                        GeometryProperty.Name, 
                        oldGeometry, 
                        newGeometry));
            }
        }

        /// <summary>
        /// Raises when GeometryProperty has been changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnGeometryPropertyChanged(RadObject sender, RadPropertyChangedEventArgs args)
        {
            // Senders of any other type are ignored. The old and new values are cast to Geometry.
            RadDiagramShape shape = sender as RadDiagramShape;
            if (shape != null)
            {
                shape.OnGeometryChanged((Geometry)args.OldValue, (Geometry)args.NewValue);
            }
        }


        #endregion

        /// <summary>
        /// Exposes the element's IsMouseOver through the ISupportMouseOver interface.
        /// </summary>
        bool ISupportMouseOver.IsMouseOver
        {
            get { return this.IsMouseOver; }
        }

        /// <summary>
        /// Identifies the Geometry property.
        /// </summary>
        public static readonly RadProperty GeometryProperty = RadProperty.Register(
            "Geometry", typeof(Geometry), typeof(RadDiagramShape), new RadPropertyMetadata(
                new PropertyChangedCallback(OnGeometryPropertyChanged)));
    }
}
