/*
 * Defines a radar series drawn as a line, optionally as a spline, which must sit in a PolarArea
 * with a categorical radial axis. Spline and SplineTension are plain fields that raise change
 * notifications. OnAttached supplies or checks the categorical axis, and CreatePointElement
 * produces a RadarLinePointElement for each point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Telerik.Charting;
using Telerik.WinControls;
using Primitives = Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadarLineSeries : RadarPointSeries
    {
        #region Fields

        private bool spline = false;
        private float splineTension = 0.5f;

        #endregion

        #region Constructors

        public RadarLineSeries()
        {
            // Overrides the inherited PointSize default with SizeF.Empty for this instance.
            this.SetDefaultValueOverride(ChartSeries.PointSizeProperty, SizeF.Empty);
        }

        public RadarLineSeries(string valueMember)
            :base(valueMember)
        {
            this.SetDefaultValueOverride(ChartSeries.PointSizeProperty, SizeF.Empty);

        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so the SizeF.Empty default
        /// override is not applied; the given size is set directly as the PointSize value.
        /// </summary>
        public RadarLineSeries(SizeF pointSize)
        {
            this.PointSize = pointSize;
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
                // Notifies only on a real change; assigning the current value does nothing.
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
                // Clamps the value to the range 0 to 1 before comparing, so 1.4 is stored as 1.0
                // and -0.2 as 0.0. NaN fails both tests and passes through unchanged.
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
        #endregion

        #region Methods

        /// <summary>
        /// A parent other than PolarArea throws before the base runs. A non-categorical radial axis
        /// is replaced by a new CategoricalRadialAxis of AxisType.Second, which is also stored as
        /// the area's second axis. An existing categorical axis requires the area's default second
        /// axis to be categorical as well, or an InvalidOperationException is thrown.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
            if (!(parent is PolarArea))
            {
                throw new InvalidOperationException();
            }

            base.OnAttached(parent);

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

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new RadarLinePointElement(point);
        }

        #endregion
    }
}
