// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Binds a series to a list: one data point per item, with the named members read into the point.</summary>
    public class ChartSeriesBindingSource
    {
        public const int ValueIndex = 0;
        public const int CategoryIndex = 1;
        public const int HighIndex = 2;
        public const int LowIndex = 3;
        public const int CloseIndex = 4;
        public const int OpenIndex = 5;
        public const int XValueIndex = 6;
        public const int YValueIndex = 7;
        private readonly ChartDataPointCollection owner;
        private readonly Dictionary<int, string> members = new Dictionary<int, string>();

        public ChartSeriesBindingSource(ChartDataPointCollection owner)
        {
            this.owner = owner;
        }

        /// <summary>The member names bound, by index.</summary>
        public IDictionary<int, string> Members
        {
            get { return this.members; }
        }

        public void Bind(string member, int index)
        {
            if (string.IsNullOrEmpty(member))
            {
                this.members.Remove(index);
            }
            else
            {
                this.members[index] = member;
            }
            this.owner.Rebind();
        }

        public void Bind(string member, RadDataPointMember dataPointMember)
        {
            this.Bind(member, GetIndex(dataPointMember));
        }

        public static int GetIndex(RadDataPointMember member)
        {
            switch (member)
            {
                case RadDataPointMember.High: return HighIndex;
                case RadDataPointMember.Low: return LowIndex;
                case RadDataPointMember.Open: return OpenIndex;
                case RadDataPointMember.Close: return CloseIndex;
                case RadDataPointMember.Category: return CategoryIndex;
                case RadDataPointMember.XValue: return XValueIndex;
                case RadDataPointMember.YValue: return YValueIndex;
                default: return ValueIndex;
            }
        }

        /// <summary>The items of the source: a list, a list source (a table), or a table of a data set named by the member.</summary>
        public static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource == null)
            {
                return null;
            }
            object list = ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty);
            return list as IList;
        }

        /// <summary>Makes one point per item and reads the bound members into it.</summary>
        internal List<DataPoint> CreatePoints(IList items, Func<DataPoint> createPoint)
        {
            List<DataPoint> points = new List<DataPoint>();
            if (items == null || this.members.Count == 0)
            {
                return points;
            }
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(items);
            Dictionary<int, PropertyDescriptor> descriptors = new Dictionary<int, PropertyDescriptor>();
            foreach (KeyValuePair<int, string> pair in this.members)
            {
                PropertyDescriptor descriptor = properties.Find(pair.Value, true);
                if (descriptor != null)
                {
                    descriptors[pair.Key] = descriptor;
                }
            }
            foreach (object item in items)
            {
                DataPoint point = createPoint();
                point.DataItem = item;
                point.boundMembers = descriptors;
                ApplyBoundValues(point);
                points.Add(point);
            }
            return points;
        }

        private static double? GetNumber(DataPoint point, int index)
        {
            if (point.boundMembers == null || !point.boundMembers.ContainsKey(index))
            {
                return null;
            }
            object value = point.boundMembers[index].GetValue(point.DataItem);
            double number;
            return NumericalAxisModel.TryGetNumber(value, out number) ? number : (double?)null;
        }

        internal static void ApplyBoundValues(DataPoint point)
        {
            double? value = GetNumber(point, ValueIndex);
            if (point is SingleValueDataPoint && value.HasValue)
            {
                ((SingleValueDataPoint)point).Value = value;
            }
            else if (point is CategoricalDataPoint && value.HasValue)
            {
                ((CategoricalDataPoint)point).Value = value;
            }
            else if (point is BubbleDataPoint && value.HasValue)
            {
                ((BubbleDataPoint)point).Value = value.Value;
            }
            CategoricalDataPointBase categorical = point as CategoricalDataPointBase;
            if (categorical != null && point.boundMembers.ContainsKey(CategoryIndex))
            {
                categorical.Category = point.boundMembers[CategoryIndex].GetValue(point.DataItem);
            }
            HlcDataPoint hlc = point as HlcDataPoint;
            if (hlc != null)
            {
                hlc.High = GetNumber(point, HighIndex) ?? hlc.High;
                hlc.Low = GetNumber(point, LowIndex) ?? hlc.Low;
                hlc.Close = GetNumber(point, CloseIndex) ?? hlc.Close;
                if (hlc is OhlcDataPoint)
                {
                    ((OhlcDataPoint)hlc).Open = GetNumber(point, OpenIndex) ?? ((OhlcDataPoint)hlc).Open;
                }
            }
            RangeDataPoint range = point as RangeDataPoint;
            if (range != null)
            {
                range.High = GetNumber(point, HighIndex) ?? range.High;
                range.Low = GetNumber(point, LowIndex) ?? range.Low;
            }
            ScatterDataPoint scatter = point as ScatterDataPoint;
            if (scatter != null)
            {
                scatter.XValue = GetNumber(point, XValueIndex) ?? scatter.XValue;
                scatter.YValue = GetNumber(point, YValueIndex) ?? scatter.YValue;
            }
        }
    }
}
