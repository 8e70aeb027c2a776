// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.Charting
{
    /// <summary>One point of a series: its label, data item, selection and layout slot.</summary>
    public abstract class DataPoint : ChartNode
    {
        internal static readonly int LabelPropertyKey = PropertyKeys.Register(typeof(DataPoint), "Label", ChartAreaInvalidateFlags.InvalidateSeries);
        internal bool isEmpty;
        internal bool isPositive = true;
        internal bool isSelected;
        private object dataItem;
        internal Dictionary<int, PropertyDescriptor> boundMembers;
        private Telerik.WinControls.UI.DataPointElement element;

        public object Label
        {
            get
            {
                object label = this.GetValue(LabelPropertyKey);
                return label ?? this.GetDefaultLabel();
            }
            set
            {
                this.SetValue(LabelPropertyKey, value);
            }
        }

        public object DataItem
        {
            get { return this.dataItem; }
            set { this.dataItem = value; }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.Invalidate();
                }
            }
        }

        public virtual bool IsInPlotRange
        {
            get { return true; }
        }

        public bool IsEmpty
        {
            get { return this.isEmpty; }
        }

        public object Tag { get; set; }

        /// <summary>The element that shows this point in a series.</summary>
        public Telerik.WinControls.UI.DataPointElement Element
        {
            get { return this.element; }
            set { this.element = value; }
        }

        public RadSize Measure()
        {
            return this.desiredSize;
        }

        internal virtual object GetDefaultLabel()
        {
            return null;
        }

        internal virtual object GetTooltipValue()
        {
            return this.Label;
        }

        internal virtual bool CheckIsEmpty()
        {
            return false;
        }

        internal virtual object GetValueForAxis(AxisModel axis)
        {
            return null;
        }

        internal virtual void SetValueFromAxis(AxisModel axis, object value)
        {
        }

        internal virtual void SetNotInRange(AxisModel axis)
        {
        }

        /// <summary>Reads the value bound to the given index from the data item.</summary>
        public T GetBoundValue<T>(int index)
        {
            PropertyDescriptor member;
            if (this.dataItem == null || this.boundMembers == null || !this.boundMembers.TryGetValue(index, out member) || member == null)
            {
                return default(T);
            }
            object value = member.GetValue(this.dataItem);
            if (value == null || value is DBNull)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target == typeof(object))
            {
                return (T)value;
            }
            return (T)Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>Writes a value back to the data item under the given index.</summary>
        public void SetBoundValue(int index, object value)
        {
            PropertyDescriptor member;
            if (this.dataItem == null || this.boundMembers == null || !this.boundMembers.TryGetValue(index, out member) || member == null || member.IsReadOnly)
            {
                return;
            }
            member.SetValue(this.dataItem, value);
        }
    }
}
