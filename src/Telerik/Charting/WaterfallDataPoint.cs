using System;
using System.Windows;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    /// <summary>
    /// Represents a data point that could be in a Waterfall series.
    /// </summary>
    public class WaterfallDataPoint : CategoricalDataPoint
    {
        /// <summary>
        /// Set from the numerical axis in SetValueFromAxis and cleared in SetNotInRange. It stays
        /// null when the axis passes a plot info of any other type.
        /// </summary>
        internal NumericalAxisWaterfallPlotInfo numericalPlot;
        /// <summary>
        /// Slot indices passed to GetBoundValue and SetBoundValue. They are used only while the
        /// point is bound to a DataItem.
        /// </summary>
        internal const int IsSummaryIndex = 2;
        internal const int IsTotalIndex = 3;
        /// <summary>
        /// Registered with ChartAreaInvalidateFlags.All, so toggling either flag invalidates the
        /// whole chart area, not just this point.
        /// </summary>
        internal static readonly int IsSummaryPropertyKey =
            PropertyKeys.Register(typeof(WaterfallDataPoint), "IsSummary", ChartAreaInvalidateFlags.All);
        internal static readonly int IsTotalPropertyKey =
            PropertyKeys.Register(typeof(WaterfallDataPoint), "IsTotal", ChartAreaInvalidateFlags.All);

        internal NumericalAxisWaterfallPlotInfo NumericalPlot
        {
            get
            {
                return this.numericalPlot;
            }
        }

        /// <summary>
        /// Local copies used only when DataItem is null. OnPropertyChanged keeps them in sync with
        /// the property store.
        /// </summary>
        private bool isSummary;
        private bool isTotal;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallDataPoint"/> class.
        /// </summary>
        public WaterfallDataPoint()
        {
            // No value is set here, yet the point starts out non-empty until a value or category
            // change recomputes it.
            this.isEmpty = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallDataPoint"/> class.
        /// </summary>
        /// <param name="isSummary">Whether the data point is an intermediate summary.</param>
        /// /// <param name="isTotal">Whether the data point is a total.</param>
        public WaterfallDataPoint(double value, bool isSummary, bool isTotal)
            : base(value)
        {
            this.isSummary = isSummary;
            this.isTotal = isTotal;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallDataPoint"/> class.
        /// </summary>
        /// <param name="isSummary">Whether the data point is an intermediate summary.</param>
        /// /// <param name="isTotal">Whether the data point is a total.</param>
        /// <param name="category"></param>
        public WaterfallDataPoint(double value, bool isSummary, bool isTotal, object category)
            : this(value, isSummary, isTotal)
        {
            this.Category = category;
        }

        /// <summary>
        /// Gets or sets whether the data point is an intermediate sum.
        /// </summary>
        public bool IsSummary
        {
            get
            {
                // When bound, the data item is the source of truth and the local field is ignored.
                if (this.DataItem != null)
                {
                    return this.GetBoundValue<bool>(IsSummaryIndex);
                }

                return this.isSummary;
            }
            set
            {
                if (this.DataItem != null)
                {
                    this.SetBoundValue(IsSummaryIndex, value);
                }

                // Called even when bound, so OnPropertyChanged refreshes the local field and the
                // chart is invalidated.
                this.SetValue(IsSummaryPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the data point is a total sum.
        /// </summary>
        public bool IsTotal
        {
            get
            {
                if (this.DataItem != null)
                {
                    return this.GetBoundValue<bool>(IsTotalIndex);
                }

                return this.isTotal;
            }
            set
            {
                if (this.DataItem != null)
                {
                    this.SetBoundValue(IsTotalIndex, value);
                }

                this.SetValue(IsTotalPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets whether the data point is in the plot range of both axis.
        /// </summary>
        public override bool IsInPlotRange
        {
            get
            {
                // Both axes must have placed the point; a point placed on only one axis is out of
                // range.
                return this.isInNumericalRange && this.isInCategoricalRange;
            }
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            if (axis is NumericalAxisModel)
            {
                return this.Value;
            }

            // try to return Category in other cases
            return this.Category;
        }

        internal override object GetTooltipValue()
        {
            // The newline goes in as {2}, so a value of 5 in category "Q1" shows "Value: 5" and
            // "Category: Q1" on two lines.
            string format = "Value: {0}{2}Category: {1}";
            var category = this.GetDisplayCategoryForTooltip();
            return string.Format(format, this.Value, category, System.Environment.NewLine);
        }

        internal override void SetValueFromAxis(AxisModel axis, object value)
        {
            // Set to true on every axis update, whatever the sign of the value.
            this.isPositive = true;
            if (axis is NumericalAxisModel)
            {
                // The in-range flag is set even if this cast yields null.
                this.numericalPlot = value as NumericalAxisWaterfallPlotInfo;
                this.isInNumericalRange = true;
            }
            else if (axis is CategoricalAxisModel || axis is DateTimeContinuousAxisModel)
            {
                // A continuous date-time axis is handled the same way as a categorical one.
                this.categoricalPlot = value as CategoricalAxisPlotInfo;
                this.isInCategoricalRange = true;
            }
        }

        internal override void SetNotInRange(AxisModel axis)
        {
            if (axis is NumericalAxisModel)
            {
                this.isInNumericalRange = false;
                this.numericalPlot = null;
            }
            else if (axis is CategoricalAxisModel || axis is DateTimeContinuousAxisModel)
            {
                this.isInCategoricalRange = false;
                this.categoricalPlot = null;
            }
        }

        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            if (e.Key == IsSummaryPropertyKey)
            {
                // Assumes the new value is a bool; any other type throws here.
                this.isSummary = (bool)e.NewValue;
            }
            else if (e.Key == IsTotalPropertyKey)
            {
                this.isTotal = (bool)e.NewValue;
            }

            // Emptiness is recomputed only when the value or the category changes, not when the
            // summary or total flags change.
            if (e.Key == CategoricalDataPoint.ValuePropertyKey ||
                e.Key == CategoricalDataPointBase.CategoryPropertyKey)
            {
                this.isEmpty = this.CheckIsEmpty();
            }

            // Runs after the local fields are updated, so base handling sees the new state.
            base.OnPropertyChanged(e);
        }

        internal override bool CheckIsEmpty()
        {
            // A point with no value, or with NaN, counts as empty.
            if (this.Value == null)
            {
                return true;
            }

            return double.IsNaN((double)this.Value);
        }
    }
}
