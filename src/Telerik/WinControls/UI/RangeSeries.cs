/*
 * Defines a range series, with high and low members from RangeSeriesBase, that can be drawn as a
 * spline and can carry an image. Spline and SplineTension are plain fields that raise a change
 * notification only when the stored value changes. The six image settings are RadProperty
 * registrations read and written through GetValue and SetValue. The IImageElement members are met
 * by the public properties of the same names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Telerik.Charting;
using Telerik.WinControls.Design;

namespace Telerik.WinControls.UI
{
    public class RangeSeries : RangeSeriesBase, Primitives.IImageElement
    {
        #region Fields

        /// <summary>
        /// The spline settings live in ordinary fields, not RadProperties, so they are read and
        /// written directly rather than through GetValue.
        /// </summary>
        private bool spline = false;
        private float splineTension = 0.5f;
        /// <summary>
        /// Registered defaults are no image, an empty key and index -1; GetValue returns these
        /// until a value is set.
        /// </summary>
        public static RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(RangeSeries), new RadPropertyMetadata(null));
        public static RadProperty ImageKeyProperty = RadProperty.Register("ImageKey", typeof(string), typeof(RangeSeries), new RadPropertyMetadata(string.Empty));
        public static RadProperty ImageIndexProperty = RadProperty.Register("ImageIndex", typeof(int), typeof(RangeSeries), new RadPropertyMetadata(-1));
        /// <summary>
        /// The registered default is None, matching DefaultValue on ImageLayout.
        /// </summary>
        public static RadProperty ImageLayoutProperty = RadProperty.Register("ImageLayout", typeof(ImageLayout), typeof(RangeSeries), new RadPropertyMetadata(ImageLayout.None));
        /// <summary>
        /// Opacity defaults to 1.0 and is stored without range checks.
        /// </summary>
        public static RadProperty ImageOpacityProperty = RadProperty.Register("ImageOpacity", typeof(float), typeof(RangeSeries), new RadPropertyMetadata(1.0f));
        public static RadProperty ImageAlignmentProperty = RadProperty.Register("ImageAlignment", typeof(ContentAlignment), typeof(RangeSeries), new RadPropertyMetadata(ContentAlignment.MiddleCenter));
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves HighMember and LowMember null; they can be set afterwards through the properties,
        /// whose setters bind at once.
        /// </summary>
        public RangeSeries() : base()
        {
            
            
        }

        /// <summary>
        /// The member names are handed to RangeSeriesBase, which stores them for binding.
        /// </summary>
        public RangeSeries(string highMember, string lowMember)
            : base(highMember, lowMember)
        {
                    }

        public RangeSeries(string highMember, string lowMember, string categoryMember)
            : base(highMember, lowMember, categoryMember)
        {

        }
        #endregion

        #region Properties

        [DefaultValue(false)]
        public bool Spline
        {
            get
            {
                return this.spline;
            }
            set
            {
                // A change notification fires only when the value differs from the current one.
                if (this.spline != value)
                {
                    this.spline = value;
                    this.OnNotifyPropertyChanged("Spline");
                }
            }
        }

        [DefaultValue(0.5f)]
        public float SplineTension
        {
            get
            {
                return this.splineTension;
            }
            set
            {
                // Out-of-range tensions are clamped, so 2.5 becomes 1.0 and -1 becomes 0.0. The
                // clamped value is what gets compared and stored.
                if (value < 0.0f)
                {
                    value = 0.0f;
                }
                else if (value > 1.0f)
                {
                    value = 1.0f;
                }

                if (this.splineTension != value)
                {
                    this.splineTension = value;
                    this.OnNotifyPropertyChanged("SplineTension");
                }
            }
        }
        /// <summary>
        /// The getter casts the stored object back to Image and returns null when nothing is set.
        /// </summary>
        [TypeConverter(typeof(Primitives.ImageTypeConverter)), RadPropertyDefaultValue("Image", typeof(RangeSeries)),
            Category(RadDesignCategory.AppearanceCategory)]
        public Image Image
        {
            get
            {
                return (Image)this.GetValue(RangeSeries.ImageProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageProperty, value);
            }
        }

        /// <summary>
        /// Reads -1 until set, and the value is stored as given, with no check against any image
        /// list.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.NoneExcludedImageIndexConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"),
        RadPropertyDefaultValue("ImageIndex", typeof(RangeSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("Telerik.WinControls.UI.Design.ImageIndexEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor)),
        RelatedImageList("ElementTree.Control.ImageList")]
        public int ImageIndex
        {
            get
            {
                return (int)this.GetValue(RangeSeries.ImageIndexProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageIndexProperty, value);
            }
        }

        /// <summary>
        /// Reads an empty string until set.
        /// </summary>
        [TypeConverter("Telerik.WinControls.UI.Design.RadImageKeyConverter, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"), RelatedImageList("ElementTree.Control.ImageList"),
        RadPropertyDefaultValue("ImageKey", typeof(RangeSeries)), Category(RadDesignCategory.AppearanceCategory),
        Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string ImageKey
        {
            get
            {
                return (string)this.GetValue(RangeSeries.ImageKeyProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageKeyProperty, value);
            }
        }


        [DefaultValue(ImageLayout.None), Category(RadDesignCategory.AppearanceCategory)]
        public ImageLayout ImageLayout
        {
            get
            {
                return (ImageLayout)this.GetValue(RangeSeries.ImageLayoutProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageLayoutProperty, value);
            }
        }


        /// <summary>
        /// The declared default and the registered default are both MiddleCenter; keep them equal
        /// so the declared default matches the value read.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter), Category(RadDesignCategory.AppearanceCategory)]
        public ContentAlignment ImageAlignment
        {
            get
            {
                return (ContentAlignment)this.GetValue(RangeSeries.ImageAlignmentProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageAlignmentProperty, value);
            }
        }


        /// <summary>
        /// The declared 1f matches the registered 1.0f.
        /// </summary>
        [DefaultValue(1f), Category(RadDesignCategory.AppearanceCategory)]
        public float ImageOpacity
        {
            get
            {
                return (float)GetValue(RangeSeries.ImageOpacityProperty);
            }
            set
            {
                this.SetValue(RangeSeries.ImageOpacityProperty, value);
            }
        }
        #endregion
    }
}
