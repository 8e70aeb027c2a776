// Part of the stand-in for the UI library's chart engine.
using System.Collections;
using System.Collections.Generic;
using Telerik.Charting;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>The data points of a series: added by code, or made from the bound data source.</summary>
    public class ChartDataPointCollection : ObservableCollection<DataPoint>
    {
        private readonly ChartSeries owner;
        private readonly ChartSeriesBindingSource bindingSource;
        private bool bound;

        public ChartDataPointCollection(ChartSeries owner)
        {
            this.owner = owner;
            this.bindingSource = new ChartSeriesBindingSource(this);
        }

        public ChartSeries Owner
        {
            get { return this.owner; }
        }

        public ChartSeriesBindingSource BindingSource
        {
            get { return this.bindingSource; }
        }

        public void AddRange(IEnumerable<DataPoint> points)
        {
            foreach (DataPoint point in points)
            {
                this.Add(point);
            }
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            this.owner.ValidatePoint(item);
            base.InsertItem(index, item);
            this.owner.Model.InsertPoint(index, item);
            this.owner.OnDataPointAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            DataPoint item = this[index];
            base.RemoveItem(index);
            this.owner.Model.RemovePoint(item);
            this.owner.OnDataPointRemoved(item);
        }

        protected override void SetItem(int index, DataPoint item)
        {
            this.RemoveItem(index);
            this.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (DataPoint point in this)
            {
                this.owner.Model.RemovePoint(point);
                this.owner.OnDataPointRemoved(point);
            }
            base.ClearItems();
        }

        /// <summary>Removes every point, bound or not.</summary>
        public void ClearDataPoints()
        {
            this.Clear();
            this.bound = false;
        }

        /// <summary>Makes the points again from the series' data source (or the view's) when one is set.</summary>
        internal void Rebind()
        {
            object source = this.owner.GetActualDataSource();
            if (source == null)
            {
                if (this.bound)
                {
                    this.ClearDataPoints();
                }
                return;
            }
            IList items = ChartSeriesBindingSource.GetList(source, this.owner.GetActualDataMember());
            List<DataPoint> points = this.bindingSource.CreatePoints(items, () => this.owner.CreateBoundDataPoint());
            if (points.Count == 0 && !this.bound)
            {
                return;
            }
            this.Clear();
            this.AddRange(points);
            this.bound = true;
        }
    }
}
