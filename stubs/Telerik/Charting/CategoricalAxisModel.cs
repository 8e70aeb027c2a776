// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>An axis of categories in the order the points name them; each category gets an equal band.</summary>
    public class CategoricalAxisModel : AxisModel
    {
        public static readonly int GapLengthPropertyKey = PropertyKeys.Register(typeof(CategoricalAxisModel), "GapLength", ChartAreaInvalidateFlags.All);
        public static readonly int PlotModePropertyKey = PropertyKeys.Register(typeof(CategoricalAxisModel), "PlotMode", ChartAreaInvalidateFlags.All);
        public static readonly int MajorTickIntervalPropertyKey = PropertyKeys.Register(typeof(CategoricalAxisModel), "MajorTickInterval", ChartAreaInvalidateFlags.All);
        internal readonly List<ChartAxisCategoryInfo> categories = new List<ChartAxisCategoryInfo>();
        internal readonly List<ChartAxisCategoryInfo> categoryInfos;

        public CategoricalAxisModel()
        {
            this.categoryInfos = this.categories;
        }

        /// <summary>The share of a category band left empty between bars, 0 to 1.</summary>
        public double GapLength
        {
            get { return this.GetTypedValue<double>(GapLengthPropertyKey, 0.3); }
            set { this.SetValue(GapLengthPropertyKey, RadMath.Coerce(value, 0, 1)); }
        }

        public AxisPlotMode PlotMode
        {
            get { return this.GetTypedValue<AxisPlotMode>(PlotModePropertyKey, AxisPlotMode.BetweenTicks); }
            set { this.SetValue(PlotModePropertyKey, value); }
        }

        public int MajorTickInterval
        {
            get { return this.GetTypedValue<int>(MajorTickIntervalPropertyKey, 1); }
            set { this.SetValue(MajorTickIntervalPropertyKey, Math.Max(1, value)); }
        }

        public AxisPlotMode ActualPlotMode
        {
            get { return this.PlotMode; }
        }

        public IList<ChartAxisCategoryInfo> Categories
        {
            get { return this.categories; }
        }

        internal virtual object GetCategoryKey(DataPoint point, object value)
        {
            return value ?? (point.index + 1);
        }

        internal override void UpdateCore(IList<DataPoint> points)
        {
            this.categories.Clear();
            Dictionary<object, ChartAxisCategoryInfo> byKey = new Dictionary<object, ChartAxisCategoryInfo>();
            foreach (DataPoint point in points)
            {
                object value = point.GetValueForAxis(this);
                object key = this.GetCategoryKey(point, value);
                ChartAxisCategoryInfo category;
                if (!byKey.TryGetValue(key, out category))
                {
                    category = new ChartAxisCategoryInfo();
                    category.Key = key;
                    category.KeySource = value ?? key;
                    byKey.Add(key, category);
                    this.categories.Add(category);
                }
                category.Points.Add(point);
            }
        }

        /// <summary>The share of the axis one category takes, 0 to 1.</summary>
        public virtual double CalculateRelativeStep(int count)
        {
            if (count <= 0)
            {
                return 1;
            }
            if (this.PlotMode == AxisPlotMode.BetweenTicks)
            {
                return 1.0 / count;
            }
            if (this.PlotMode == AxisPlotMode.OnTicksPadded)
            {
                return 1.0 / (count + 1);
            }
            return count == 1 ? 1 : 1.0 / (count - 1);
        }

        /// <summary>The place of a category's center on the axis, 0 to 1.</summary>
        internal virtual double GetCategoryCenter(int index)
        {
            double step = this.CalculateRelativeStep(this.categories.Count);
            switch (this.PlotMode)
            {
                case AxisPlotMode.BetweenTicks:
                    return (index + 0.5) * step;
                case AxisPlotMode.OnTicksPadded:
                    return (index + 1) * step;
                default:
                    return this.categories.Count == 1 ? 0.5 : index * step;
            }
        }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            int count = this.categories.Count;
            double step = this.CalculateRelativeStep(count);
            int interval = this.MajorTickInterval;
            if (this.PlotMode == AxisPlotMode.BetweenTicks)
            {
                for (int i = 0; i <= count; i += interval)
                {
                    values.Add(new KeyValuePair<double, object>(i * step, null));
                }
            }
            else
            {
                for (int i = 0; i < count; i += interval)
                {
                    values.Add(new KeyValuePair<double, object>(this.GetCategoryCenter(i), null));
                }
            }
            return values;
        }

        internal override IList<KeyValuePair<double, object>> GetLabelValues()
        {
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            for (int i = 0; i < this.categories.Count; i += this.MajorTickInterval)
            {
                values.Add(new KeyValuePair<double, object>(this.GetCategoryCenter(i), this.categories[i].KeySource));
            }
            return values;
        }

        internal override object CreatePlotInfo(DataPoint point, object value)
        {
            object key = this.GetCategoryKey(point, value);
            int index = this.categories.FindIndex(c => object.Equals(c.Key, key));
            if (index < 0)
            {
                return null;
            }
            double step = this.CalculateRelativeStep(this.categories.Count);
            double gap = this.GapLength * step;
            double center = this.GetCategoryCenter(index);
            return CategoricalAxisPlotInfo.Create(this, center - (step - gap) / 2, step - gap, key);
        }
    }
}
