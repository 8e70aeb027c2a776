/*
 * Defines a radar series drawn as a filled area that can also carry an image, with each data point
 * shown by a RadarAreaPointElement. The six image settings are registered as RadProperty values
 * and read and written through GetValue and SetValue. The explicit IImageElement members forward
 * to the public properties, so both routes share one stored value. OnAttached requires a PolarArea
 * parent and makes sure the series ends up with a categorical radial axis, creating one and
 * placing it as the area's second axis when none is set.
 */
using System;
using Primitives = Telerik.WinControls.Primitives;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.Design;

namespace Telerik.WinControls.UI
{
    public class RadarAreaSeries : RadarLineSeries, Primitives.IImageElement
    {
        /// <summary>
        /// These registrations are static and shared by every instance. The metadata value is what
        /// GetValue returns until a value is set: a new series reads null for Image, -1 for
        /// ImageIndex and an empty string for ImageKey.
        /// </summary>
        public static RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(RadarAreaSeries), new RadPropertyMetadata(null));
        public static RadProperty ImageKeyProperty = RadProperty.Register("ImageKey", typeof(string), typeof(RadarAreaSeries), new RadPropertyMetadata(string.Empty));
        public static RadProperty ImageIndexProperty = RadProperty.Register("ImageIndex", typeof(int), typeof(RadarAreaSeries), new RadPropertyMetadata(-1));
        /// <summary>
        /// The registered default here is None, and the DefaultValue on the property says None too;
        /// designer serialization compares against None.
        /// </summary>
        public static RadProperty ImageLayoutProperty = RadProperty.Register("ImageLayout", typeof(ImageLayout), typeof(RadarAreaSeries), new RadPropertyMetadata(ImageLayout.None));
        /// <summary>
        /// Opacity reads 1.0 by default, and the setter stores any float as given, with no
        /// clamping.
        /// </summary>
        public static RadProperty ImageOpacityProperty = RadProperty.Register("ImageOpacity", typeof(float), typeof(RadarAreaSeries), new RadPropertyMetadata(1.0f));
        public static RadProperty ImageAlignmentProperty = RadProperty.Register("ImageAlignment", typeof(ContentAlignment), typeof(RadarAreaSeries), new RadPropertyMetadata(ContentAlignment.MiddleCenter));

        /// <summary>
        /// Chains implicitly to the RadarLineSeries parameterless constructor, which overrides the
        /// PointSize default with SizeF.Empty.
        /// </summary>
        public RadarAreaSeries()
        {
        }

        /// <summary>
        /// Passes the value member name to RadarLineSeries, which also applies the SizeF.Empty
        /// PointSize default.
        /// </summary>
        public RadarAreaSeries(string valueMember)
            : base(valueMember)
        {
        }

        /// <summary>
        /// Stored in ImageProperty, so with nothing set the getter returns the registered default,
        /// null.
        /// </summary>
        [TypeConverter(typeof(Primitives.ImageTypeConverter)), RadPropertyDefaultValue("Image", typeof(RadarAreaSeries)), 
            Category(RadDesignCategory.AppearanceCategory)]
        public Image Image
        {
            get
            {
                return (Image)this.GetValue(RadarAreaSeries.ImageProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageProperty, value);
            }
        }

        /// <summary>
        /// Index into an image list; -1 is the value read when none has been set, and any int is
        /// stored as given.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.NoneExcludedImageIndexConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"),
        RadPropertyDefaultValue("ImageIndex", typeof(RadarAreaSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("Telerik.WinControls.UI.Design.ImageIndexEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor)),
        RelatedImageList("ElementTree.Control.ImageList")]
        public int ImageIndex
        {
            get
            {
                return (int)this.GetValue(RadarAreaSeries.ImageIndexProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageIndexProperty, value);
            }
        }

        /// <summary>
        /// Key alternative to ImageIndex; it reads as an empty string until set.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.RadImageKeyConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"), RelatedImageList("ElementTree.Control.ImageList"),
        RadPropertyDefaultValue("ImageKey", typeof(RadarAreaSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageKey
        {
            get
            {
                return (string)this.GetValue(RadarAreaSeries.ImageKeyProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageKeyProperty, value);
            }
        }


        [DefaultValue(ImageLayout.None), Category(RadDesignCategory.AppearanceCategory)]
        public ImageLayout ImageLayout
        {
            get
            {
                return (ImageLayout)this.GetValue(RadarAreaSeries.ImageLayoutProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageLayoutProperty, value);
            }
        }


        /// <summary>
        /// The declared DefaultValue and the registration both use MiddleCenter. Changing one
        /// without the other makes the declared default differ from the value actually read.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter), Category(RadDesignCategory.AppearanceCategory)]
        public ContentAlignment ImageAlignment
        {
            get
            {
                return (ContentAlignment)this.GetValue(RadarAreaSeries.ImageAlignmentProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageAlignmentProperty, value);
            }
        }


        /// <summary>
        /// The declared 1f matches the registered 1.0f. The cast is needed because GetValue returns
        /// object.
        /// </summary>
        [DefaultValue(1f), Category(RadDesignCategory.AppearanceCategory)]
        public float ImageOpacity
        {
            get
            {
                return (float)GetValue(RadarAreaSeries.ImageOpacityProperty);
            }
            set
            {
                this.SetValue(RadarAreaSeries.ImageOpacityProperty, value);
            }
        }

        #region IImageElement implementation

        /// <summary>
        /// These explicit interface members forward to the public properties, so code holding an
        /// IImageElement reads and writes the same RadProperty values.
        /// </summary>
        Image Primitives.IImageElement.Image
        {
            get
            {
                return this.Image;
            }
            set
            {
                this.Image = value;
            }
        }

        int Primitives.IImageElement.ImageIndex
        {
            get
            {
                return this.ImageIndex;
            }
            set
            {
                this.ImageIndex = value;
            }
        }

        string Primitives.IImageElement.ImageKey
        {
            get
            {
                return this.ImageKey;
            }
            set
            {
                this.ImageKey = value;
            }
        }

        #endregion

        /// <summary>
        /// Rejects any parent other than PolarArea before calling the base, so base.OnAttached
        /// never runs for another parent type. base.OnAttached here is RadarLineSeries.OnAttached,
        /// which runs the same parent and axis checks first, and the branch below then sees
        /// whatever radial axis the base left. If the radial axis is not categorical, a new
        /// CategoricalRadialAxis of AxisType.Second becomes both the area's second axis and this
        /// series' axis. If it is already categorical, the area's default second axis must be
        /// categorical too, or an InvalidOperationException is thrown.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
            if (!(parent is PolarArea))
            {
                throw new InvalidOperationException();
            }

            base.OnAttached(parent);

            // The is check above guarantees this cast does not yield null.
            PolarArea polarArea = parent as PolarArea;
            if (!(this.RadialAxis is CategoricalRadialAxis))
            {
                CategoricalRadialAxis axis = new CategoricalRadialAxis();
                axis.AxisType = AxisType.Second;

                polarArea.secondAxis = axis;
                this.RadialAxis = axis;
            }
            else if (!(polarArea.GetDefaultSecondAxis() is CategoricalRadialAxis))
            {
                throw new InvalidOperationException("Radar series can be attached to a polar view with categorical radial axis.");
            }
        }

        /// <summary>
        /// Each data point gets a RadarAreaPointElement instead of the RadarLinePointElement the
        /// base class creates.
        /// </summary>
        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new RadarAreaPointElement(point);
        }
    }
}
