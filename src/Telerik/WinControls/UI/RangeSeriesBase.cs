/*
 * Base class for cartesian series whose points carry a high and a low value, each bound from a
 * named data member. The member names are kept in fields, and their setters rebind at once through
 * DataPoints.BindingSource. BindMembers binds both names again after the base bindings. Points
 * must be RangeDataPoint, which is also the default point type, and the trackball text, point
 * elements and palette colors are worked out per point.
 */
using System;
using System.ComponentModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public abstract class RangeSeriesBase : CartesianSeries
    {
        #region Private Fields

        private RangeSeriesBaseModel model;
        private string highMember;
        private string lowMember;

        #endregion

        #region Constructors

        public RangeSeriesBase() : base()
        {
        }

        /// <summary>
        /// Only stores the names; binding to them is done in BindMembers and in the property
        /// setters.
        /// </summary>
        public RangeSeriesBase(string highMember, string lowMember)
            : base()
        {
            this.highMember = highMember;
            this.lowMember = lowMember;
        }

        public RangeSeriesBase(string highMember, string lowMember, string categoryMember)
            : base()
        {
            this.highMember = highMember;
            this.lowMember = lowMember;
            // Sets the category name through the CategoryMember property, unlike the high and low
            // names, which are assigned to fields.
            this.CategoryMember = categoryMember;
        }

        #endregion

        #region Properties

        [Browsable(true), Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue(null)]
        public string HighMember
        {
            get
            {
                return this.highMember;
            }
            set
            {
                // Rebinds and notifies only when the name changes. The binding reads the field
                // just assigned, so the new name is the one bound.
                if (this.highMember != value)
                {
                    this.highMember = value;
                    this.DataPoints.BindingSource.Bind(highMember, Telerik.Charting.RadDataPointMember.High);
                    this.OnNotifyPropertyChanged("HighMember");
                }
            }
        }

        [Browsable(true), Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue(null)]
        public string LowMember
        {
            get
            {
                return this.lowMember;
            }
            set
            {
                if (this.lowMember != value)
                {
                    this.lowMember = value;
                    this.DataPoints.BindingSource.Bind(lowMember, Telerik.Charting.RadDataPointMember.Low);
                    this.OnNotifyPropertyChanged("LowMember");
                }
            }
        }

        #endregion

        #region ChartSeries overrides

        /// <summary>
        /// Sets the model as a side effect and returns a new point collection, so Model is null
        /// before this runs.
        /// </summary>
        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new RangeSeriesBaseModel();
            return new ChartDataPointCollection(this);
        }

        public override Telerik.Charting.ChartSeriesModel Model
        {
            get
            {
                return model;
            }
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new RangeDataPoint();
        }

        /// <summary>
        /// Any other DataPoint type is rejected with an ArgumentException, which matches the
        /// RangeDataPoint produced by CreateDefaultDataPoint.
        /// </summary>
        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is RangeDataPoint))
            {
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }


        /// <summary>
        /// The base bindings run first, then High and Low are bound from the stored names.
        /// </summary>
        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(highMember, Telerik.Charting.RadDataPointMember.High);
            this.DataPoints.BindingSource.Bind(lowMember, Telerik.Charting.RadDataPointMember.Low);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new RangePointElement(point);
        }

        /// <summary>
        /// Formats the category, then high and low. For example, category Q1 with High 10 and Low 4
        /// gives Q1 - [10:4].
        /// </summary>
        protected internal override string GetDefaultTrackballTextForPoint(DataPoint point)
        {
            RangeDataPoint cp = point as RangeDataPoint;
            return string.Format("{0} - [{1}:{2}]", cp.Category, cp.High, cp.Low);
        }

        /// <summary>
        /// With a palette set, every child gets the palette fill as its BackColor and the stroke as
        /// its BorderColor, both as local values. Without a palette, those local values are
        /// cleared. The foreach casts each child, so every child must be a CategoricalPointElement.
        /// </summary>
        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();

            if (this.Palette != null)
            {
                foreach (CategoricalPointElement element in this.Children)
                {
                    element.SetValue(CategoricalPointElement.BackColorProperty, this.Palette.Fill);
                    element.SetValue(CategoricalPointElement.BorderColorProperty, this.Palette.Stroke);
                }
            }
            else
            {
                foreach (CategoricalPointElement element in this.Children)
                {
                    element.ResetValue(CategoricalPointElement.BackColorProperty, ValueResetFlags.Local);
                    element.ResetValue(CategoricalPointElement.BorderColorProperty, ValueResetFlags.Local);
                }
            }
        }

        #endregion
    }
}
