using Telerik.Charting;
namespace Telerik.WinControls.UI
{
    using System;

    /// <summary>
    /// Represents a visual colored zone and border that marks certain area in the plot.
    /// </summary>
    public class PolarMarkedZoneAnnotation : PolarChartAnnotation
    {
        /// <summary>
        /// Identifies the <see cref="PolarFrom"/> property.
        /// </summary>
        public static readonly RadProperty PolarFromProperty = RadProperty.Register(
            "PolarFrom", typeof(double), typeof(PolarMarkedZoneAnnotation),
            new RadPropertyMetadata(double.NaN, OnPolarFromPropertyChanged)
        );

        /// <summary>
        /// Identifies the <see cref="PolarTo"/> property.
        /// </summary>
        public static readonly RadProperty PolarToProperty = RadProperty.Register(
            "PolarTo", typeof(double), typeof(PolarMarkedZoneAnnotation),
            new RadPropertyMetadata(double.NaN, OnPolarToPropertyChanged)
        );

        /// <summary>
        /// Identifies the <see cref="RadialFrom"/> property.
        /// </summary>
        public static readonly RadProperty RadialFromProperty = RadProperty.Register(
            "RadialFrom", typeof(object), typeof(PolarMarkedZoneAnnotation),
            new RadPropertyMetadata(null, OnRadialFromPropertyChanged)
        );

        /// <summary>
        /// Identifies the <see cref="RadialTo"/> property.
        /// </summary>
        public static readonly RadProperty RadialToProperty = RadProperty.Register(
            "RadialTo", typeof(object), typeof(PolarMarkedZoneAnnotation),
            new RadPropertyMetadata(null, OnRadialToPropertyChanged)
        );

        /// <summary>
        /// This model instance is returned by Model and receives every property change, so it must
        /// be created before any property is set.
        /// </summary>
        private PolarMarkedZoneAnnotationModel model;

        /// <summary>
        /// Initializes a new instance of the <see cref="PolarMarkedZoneAnnotation"/> class.
        /// </summary>
        public PolarMarkedZoneAnnotation()
        {
            // The model is created first because the property-changed callbacks write to it.
            this.model = new PolarMarkedZoneAnnotationModel();
			// The zone is drawn without a border by default, overriding the 2-pixel width set in
			// the base constructor.
			this.SetDefaultValueOverride(BorderWidthProperty, 0f);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolarMarkedZoneAnnotation"/> class.
        /// </summary>
        public PolarMarkedZoneAnnotation(double polarFrom, double polarTo, double radialFrom, double radialTo)
            : this()
        {
            // Each assignment goes through the dependency property, so the change callbacks copy
            // the value into the model.
            this.PolarFrom = polarFrom;
            this.PolarTo = polarTo;
            this.RadialFrom = radialFrom;
            this.RadialTo = radialTo;
        }

        /// <summary>
        /// Gets or sets the beginning phase of the annotation of where the zone will visualize. Double.NaN if Axis is used.
        /// </summary>
        public double PolarFrom
        {
            get
            {
                return (double)this.GetValue(PolarFromProperty);
            }
            set
            {
                this.SetValue(PolarFromProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ending phase of the annotation of where the zone will visualize. Double.NaN if Axis is used.
        /// </summary>
        public double PolarTo
        {
            get
            {
                return (double)this.GetValue(PolarToProperty);
            }
            set
            {
                this.SetValue(PolarToProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the beginning radius of the annotation of where the zone will visualize. Null if Axis is used.
        /// </summary>
        public object RadialFrom
        {
            get
            {
                return this.GetValue(RadialFromProperty);
            }
            set
            {
                this.SetValue(RadialFromProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ending radius of the annotation of where the zone will visualize. Null if Axis is used.
        /// </summary>
        public object RadialTo
        {
            get
            {
                return this.GetValue(RadialToProperty);
            }
            set
            {
                this.SetValue(RadialToProperty, value);
            }
        }

        internal override ChartAnnotationModel Model
        {
            get
            {
                return this.model;
            }
        }

        /// <summary>
        /// Only the model of an axis whose type matches is copied. newAxis is dereferenced for
        /// AxisType before the null checks, so it must be non-null when this is called.
        /// </summary>
        internal override void ChartAxisChanged(Axis oldAxis, Axis newAxis)
        {
            base.ChartAxisChanged(oldAxis, newAxis);
            if (newAxis.AxisType == AxisType.First)
            {
                if (newAxis != null)
                {
                    this.model.FirstAxis = newAxis.Model;
                }
                else if (oldAxis != null)
                {
                    this.model.FirstAxis = null;
                }
            }

            if (newAxis.AxisType == AxisType.Second)
            {
                if (newAxis != null)
                {
                    this.model.SecondAxis = newAxis.Model;
                }
                else if (oldAxis != null)
                {
                    this.model.SecondAxis = null;
                }
            }
        }

        /// <summary>
        /// These callbacks mirror the element's current value into the model. They assume the
        /// sender is a PolarMarkedZoneAnnotation, because the result of the "as" cast is used
        /// unchecked.
        /// </summary>
        private static void OnPolarFromPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            PolarMarkedZoneAnnotation annotation = sender as PolarMarkedZoneAnnotation;
            annotation.model.PolarFrom = annotation.PolarFrom;
        }

        private static void OnPolarToPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            PolarMarkedZoneAnnotation annotation = sender as PolarMarkedZoneAnnotation;
            annotation.model.PolarTo = annotation.PolarTo;
        }

        private static void OnRadialFromPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            PolarMarkedZoneAnnotation annotation = sender as PolarMarkedZoneAnnotation;
            annotation.model.RadialFrom = annotation.RadialFrom;
        }

        private static void OnRadialToPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            PolarMarkedZoneAnnotation annotation = sender as PolarMarkedZoneAnnotation;
            annotation.model.RadialTo = annotation.RadialTo;
        }
    }
}
