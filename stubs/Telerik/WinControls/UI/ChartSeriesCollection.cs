// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The series of an area: adding one attaches it (and its model) to the area.</summary>
    public class ChartSeriesCollection : Collection<ChartSeries>
    {
        private readonly ChartArea owner;

        public ChartSeriesCollection(ChartArea owner)
        {
            this.owner = owner;
        }

        public ChartArea Owner
        {
            get { return this.owner; }
        }

        public void AddRange(params ChartSeries[] series)
        {
            foreach (ChartSeries item in series)
            {
                this.Add(item);
            }
        }

        protected override void InsertItem(int index, ChartSeries item)
        {
            item.ValidateArea(this.owner);
            base.InsertItem(index, item);
            this.owner.AreaModel.Series.Insert(index, item.Model);
            this.owner.Children.Add(item);
            item.Attach(this.owner);
            this.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            ChartSeries item = this[index];
            base.RemoveItem(index);
            this.owner.AreaModel.Series.Remove(item.Model);
            this.owner.Children.Remove(item);
            item.Dettach();
            this.OnChanged();
        }

        protected override void SetItem(int index, ChartSeries item)
        {
            this.RemoveItem(index);
            this.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (this.Count > 0)
            {
                this.RemoveItem(this.Count - 1);
            }
        }

        private void OnChanged()
        {
            this.owner.ResetRenderer();
            if (this.owner.View != null)
            {
                this.owner.View.OnSeriesChanged();
            }
        }
    }
}
