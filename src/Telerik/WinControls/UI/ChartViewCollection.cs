/*
 * Keeps a list of chart views tied to one host; inserts, replacements, removals and clears pass
 * through overridden Collection hooks that set or clear each view's Owner and attach or detach its
 * Area.
 */
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class ChartViewCollection : Collection<ChartView>
    {
        private IChartViewHost owner;

        public ChartViewCollection(IChartViewHost owner)
        {
            this.owner = owner;
        }

        public virtual ChartView AddNew()
        {
            ChartView view = new ChartView(this.owner);
            view.Owner = this.owner;
            view.Area.Attach(view);
            this.Add(view);
            return view;
        }

        public virtual ChartView AddNew(string viewName)
        {
            ChartView view = this.AddNew();
            view.ViewName = viewName;

            return view;
        }

        protected override void InsertItem(int index, ChartView item)
        {
            base.InsertItem(index, item);
            item.Owner = this.owner;
            item.Area.Attach(item);
        }

        protected override void SetItem(int index, ChartView item)
        {
            // The outgoing view is released first, because after base.SetItem this[index] returns
            // the new item.
            this[index].Area.Dettach();
            this[index].Owner = null;
            item.Owner = this.owner;
            base.SetItem(index, item);
            item.Area.Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            // Read this[index] before base.RemoveItem, which shifts later views down one slot.
            this[index].Area.Dettach();
            this[index].Owner = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Area.Dettach();
                this[i].Owner = null;
            }
            base.ClearItems();
        }

        public void AddRange(params ChartView[] items)
        {
            // Each item goes through Add and so through InsertItem, which sets its owner and
            // attaches its area.
            for (int i = 0; i < items.Length; i++)
            {
                this.Add(items[i]);
            }
        }
    }
}
