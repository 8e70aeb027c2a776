/*
 * Holds the image settings shared by chart elements as registered RadProperties, so their values
 * live in the element's property store rather than in fields. Each public property reads or writes
 * its store entry through GetValue and SetValue and casts the result to the registered type. The
 * explicit IImageElement members forward to those public properties, so a caller using the
 * interface reaches the same store entries. The class is abstract and draws nothing itself.
 */
namespace Telerik.WinControls.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.Design;
    using Telerik.WinControls.Primitives;

    /// <summary>
    /// Concrete chart elements derive from this class to gain the image settings and the
    /// IImageElement contract without declaring the properties again.
    /// </summary>
    public abstract class ChartImageElement : UIChartElement, IImageElement
    {
        /// <summary>
        /// Registered with a null default, so Image returns null until a value is assigned.
        /// </summary>
        public static RadProperty ImageProperty = RadProperty.Register(
            "Image", typeof(Image), typeof(ChartImageElement),
            new RadPropertyMetadata(null));

        public static RadProperty ImageKeyProperty = RadProperty.Register(
            "ImageKey", typeof(string), typeof(ChartImageElement),
            new RadPropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to -1. ImageIndex unboxes the stored value to int, so anything placed in the
        /// store for this property must be a boxed int.
        /// </summary>
        public static RadProperty ImageIndexProperty = RadProperty.Register(
            "ImageIndex", typeof(int), typeof(ChartImageElement),
            new RadPropertyMetadata(-1));

        /// <summary>
        /// The registered default is ImageLayout.None, and the property's DefaultValue attribute
        /// declares the same value. The designer compares against the attribute when deciding whether to
        /// serialize the value.
        /// </summary>
        public static RadProperty ImageLayoutProperty = RadProperty.Register(
            "ImageLayout", typeof(ImageLayout), typeof(ChartImageElement),
            new RadPropertyMetadata(ImageLayout.None));

        /// <summary>
        /// The default of 1f equals the DefaultValue(1.0f) on ImageOpacity, so the designer omits
        /// an untouched opacity when serializing.
        /// </summary>
        public static RadProperty ImageOpacityProperty = RadProperty.Register(
            "ImageOpacity", typeof(float), typeof(ChartImageElement),
            new RadPropertyMetadata(1f));

        /// <summary>
        /// MiddleCenter matches the DefaultValue attribute on ImageAlignment, so the two must
        /// change together or the designer will serialize the wrong values.
        /// </summary>
        public static RadProperty ImageAlignmentProperty = RadProperty.Register(
            "ImageAlignment", typeof(ContentAlignment), typeof(ChartImageElement),
            new RadPropertyMetadata(ContentAlignment.MiddleCenter));

        [RadPropertyDefaultValue("Image", typeof(UIChartElement))]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageTypeConverter))]
        public Image Image
        {
            get { return (Image)this.GetValue(ImageProperty); }
            set { this.SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// ImageIndex and ImageKey point their RelatedImageList attributes at the same path,
        /// ElementTree.Control.ImageList.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.NoneExcludedImageIndexConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
        [RelatedImageList("ElementTree.Control.ImageList")]
        [Category("Appearance")]
        [RadPropertyDefaultValue("ImageIndex", typeof(UIChartElement))]
        [Editor("Telerik.WinControls.UI.Design.ImageIndexEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor))]
        public int ImageIndex
        {
            get { return (int)this.GetValue(ImageIndexProperty); }
            set { this.SetValue(ImageIndexProperty, value); }
        }

        [TypeConverter("Telerik.WinControls.UI.Design.RadImageKeyConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
        [RelatedImageList("ElementTree.Control.ImageList")]
        [Category("Appearance")]
        [RadPropertyDefaultValue("ImageKey", typeof(UIChartElement))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageKey
        {
            get { return (string)this.GetValue(ImageKeyProperty); }
            set { this.SetValue(ImageKeyProperty, value); }
        }

        [DefaultValue(ImageLayout.None)]
        [Category("Appearance")]
        public ImageLayout ImageLayout
        {
            get
            {
                return (ImageLayout)this.GetValue(ImageLayoutProperty);
            }
            set
            {
                this.SetValue(ImageLayoutProperty, value);
            }
        }

        [Category("Appearance")]
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment ImageAlignment
        {
            get
            {
                return (ContentAlignment)this.GetValue(ImageAlignmentProperty);
            }
            set
            {
                this.SetValue(ImageAlignmentProperty, value);
            }
        }

        [DefaultValue(1.0f)]
        [Category("Appearance")]
        public float ImageOpacity
        {
            get
            {
                // Unboxing requires the stored value to be a float. The setter below always writes
                // a float, but any other writer to ImageOpacityProperty must do the same.
                return (float)this.GetValue(ImageOpacityProperty);
            }
            set
            {
                this.SetValue(ImageOpacityProperty, value);
            }
        }

        #region IImageElement

        /// <summary>
        /// Goes through the public Image property instead of calling GetValue directly, so reads
        /// and writes through the interface take the same path as direct access.
        /// </summary>
        Image IImageElement.Image
        {
            get { return this.Image; }
            set { this.Image = value; }
        }

        /// <summary>
        /// Forwards to ImageIndex, so the int cast and the -1 default apply to interface callers
        /// too.
        /// </summary>
        int IImageElement.ImageIndex
        {
            get { return this.ImageIndex; }
            set { this.ImageIndex = value; }
        }

        /// <summary>
        /// Forwards to ImageKey, so a key set through the interface ends up in the same
        /// ImageKeyProperty entry.
        /// </summary>
        string IImageElement.ImageKey
        {
            get { return this.ImageKey; }
            set { this.ImageKey = value; }
        }

        #endregion
    }
}
