/*
 * Defines a scatter series drawn as a filled area, extending ScatterLineSeries with image settings
 * and a stroke mode. The image settings are RadProperty registrations accessed through GetValue
 * and SetValue. The explicit IImageElement members forward to the public properties, so both
 * routes share the stored values. StrokeMode is a plain field that raises a change notification
 * only on an actual change, and CreatePointElement makes each point a ScatterAreaPointElement.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Design;
using Primitives = Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class ScatterAreaSeries : ScatterLineSeries, Primitives.IImageElement
    {
        #region Static Fields
        /// <summary>
        /// Registrations are per type. The metadata values are what the getters return before
        /// anything is set, such as null for Image, -1 for ImageIndex and an empty string for
        /// ImageKey.
        /// </summary>
        public static RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(ScatterAreaSeries), new RadPropertyMetadata(null));
        public static RadProperty ImageKeyProperty = RadProperty.Register("ImageKey", typeof(string), typeof(ScatterAreaSeries), new RadPropertyMetadata(string.Empty));
        public static RadProperty ImageIndexProperty = RadProperty.Register("ImageIndex", typeof(int), typeof(ScatterAreaSeries), new RadPropertyMetadata(-1));
        /// <summary>
        /// The registered default is None, and DefaultValue on ImageLayout says None too.
        /// </summary>
        public static RadProperty ImageLayoutProperty = RadProperty.Register("ImageLayout", typeof(ImageLayout), typeof(ScatterAreaSeries), new RadPropertyMetadata(ImageLayout.None));
        /// <summary>
        /// Opacity reads 1.0 by default, and SetValue stores any float given.
        /// </summary>
        public static RadProperty ImageOpacityProperty = RadProperty.Register("ImageOpacity", typeof(float), typeof(ScatterAreaSeries), new RadPropertyMetadata(1.0f));
        public static RadProperty ImageAlignmentProperty = RadProperty.Register("ImageAlignment", typeof(ContentAlignment), typeof(ScatterAreaSeries), new RadPropertyMetadata(ContentAlignment.MiddleCenter));
        #endregion

        #region Fields

        /// <summary>
        /// Starts as Points, which is also the declared DefaultValue of StrokeMode.
        /// </summary>
        private AreaSeriesStrokeMode strokeMode = AreaSeriesStrokeMode.Points;
        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the parameterless ScatterLineSeries constructor.
        /// </summary>
        public ScatterAreaSeries()
        {
        }

        /// <summary>
        /// Passes the point size on to ScatterLineSeries.
        /// </summary>
        public ScatterAreaSeries(SizeF pointSize)
            :base(pointSize)
        {
        }

        /// <summary>
        /// Passes the x and y value member names on to ScatterLineSeries.
        /// </summary>
        public ScatterAreaSeries(string xValueMember, string yValueMember)
            : base(xValueMember, yValueMember)
        {
        }

        #endregion
        #region Properties

        [TypeConverter(typeof(Telerik.WinControls.Primitives.ImageTypeConverter)), RadPropertyDefaultValue("Image", typeof(AreaSeries)),
            Category(RadDesignCategory.AppearanceCategory)]
        public Image Image
        {
            get
            {
                // Casts the stored object back to Image; the result is null unless a value was
                // set.
                return (Image)this.GetValue(ScatterAreaSeries.ImageProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageProperty, value);
            }
        }

        /// <summary>
        /// Reads -1 until set, and any int is stored as given.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.NoneExcludedImageIndexConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"),
        RadPropertyDefaultValue("ImageIndex", typeof(AreaSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("Telerik.WinControls.UI.Design.ImageIndexEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor)),
        RelatedImageList("ElementTree.Control.ImageList")]
        public int ImageIndex
        {
            get
            {
                return (int)this.GetValue(ScatterAreaSeries.ImageIndexProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageIndexProperty, value);
            }
        }

        /// <summary>
        /// Reads an empty string until set.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.RadImageKeyConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"), RelatedImageList("ElementTree.Control.ImageList"),
        RadPropertyDefaultValue("ImageKey", typeof(AreaSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string ImageKey
        {
            get
            {
                return (string)this.GetValue(ScatterAreaSeries.ImageKeyProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageKeyProperty, value);
            }
        }


        [DefaultValue(ImageLayout.None), Category(RadDesignCategory.AppearanceCategory)]
        public ImageLayout ImageLayout
        {
            get
            {
                return (ImageLayout)this.GetValue(ScatterAreaSeries.ImageLayoutProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageLayoutProperty, value);
            }
        }


        /// <summary>
        /// The declared MiddleCenter default matches the registration, so both must change together
        /// for the declared default to agree with the value read.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter), Category(RadDesignCategory.AppearanceCategory)]
        public ContentAlignment ImageAlignment
        {
            get
            {
                return (ContentAlignment)this.GetValue(ScatterAreaSeries.ImageAlignmentProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageAlignmentProperty, value);
            }
        }


        /// <summary>
        /// The declared 1f matches the registered 1.0f; the cast is needed because GetValue returns
        /// object.
        /// </summary>
        [DefaultValue(1f), Category(RadDesignCategory.AppearanceCategory)]
        public float ImageOpacity
        {
            get
            {
                return (float)GetValue(ScatterAreaSeries.ImageOpacityProperty);
            }
            set
            {
                this.SetValue(ScatterAreaSeries.ImageOpacityProperty, value);
            }
        }

        /// <summary>
        /// Unlike the image settings, this is a plain field and is not read through GetValue. The
        /// notification fires only when the mode changes.
        /// </summary>
        [DefaultValue(AreaSeriesStrokeMode.Points)]
        public AreaSeriesStrokeMode StrokeMode
        {
            get
            {
                return this.strokeMode;
            }
            set
            {
                if (this.strokeMode != value)
                {
                    this.strokeMode = value;
                    this.OnNotifyPropertyChanged("StrokeMode");
                }
            }
        }
        #endregion

        #region ChartSeries overrides

        /// <summary>
        /// Each point gets a ScatterAreaPointElement instead of the element type ScatterLineSeries
        /// would create.
        /// </summary>
        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new ScatterAreaPointElement(point);
        }        
        #endregion

        #region IImageElement implementation

        /// <summary>
        /// These explicit interface members forward to the public properties, so reading through
        /// IImageElement gives the same RadProperty values.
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
    }
}
