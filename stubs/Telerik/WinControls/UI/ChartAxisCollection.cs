// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The axes of an area: adding one puts its model on the area model in its place (first or second).</summary>
    public class ChartAxisCollection : Collection<Axis>
    {
        private readonly ChartArea owner;

        public ChartAxisCollection(ChartArea owner)
        {
            this.owner = owner;
        }

        public void AddRange(params Axis[] axes)
        {
            foreach (Axis axis in axes)
            {
                this.Add(axis);
            }
        }

        protected override void InsertItem(int index, Axis item)
        {
            if (this.Contains(item))
            {
                return;
            }
            base.InsertItem(index, item);
            ChartAreaModelWithAxes model = this.owner.AreaModel as ChartAreaModelWithAxes;
            if (model != null)
            {
                model.SetAxis(item.Model, item.AxisType);
            }
            this.owner.Children.Add(item);
            item.Attach(this.owner);
            this.owner.ResetRenderer();
        }

        protected override void RemoveItem(int index)
        {
            Axis item = this[index];
            base.RemoveItem(index);
            this.owner.OnNotifyAxesCollectionChanged(item);
            this.owner.Children.Remove(item);
            item.Dettach();
            this.owner.ResetRenderer();
        }

        protected override void ClearItems()
        {
            while (this.Count > 0)
            {
                this.RemoveItem(this.Count - 1);
            }
        }

        /// <summary>The axes in drawing order: the first (horizontal) ones before the second ones.</summary>
        public IEnumerator<Axis> GetRenderEnumerator()
        {
            foreach (Axis axis in this)
            {
                if (axis.AxisType == AxisType.First)
                {
                    yield return axis;
                }
            }
            foreach (Axis axis in this)
            {
                if (axis.AxisType != AxisType.First)
                {
                    yield return axis;
                }
            }
        }
    }
}
