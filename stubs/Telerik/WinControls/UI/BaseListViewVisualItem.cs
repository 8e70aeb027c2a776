// Part of the stand-in for the UI library (used by the diagram's toolbox): the element that shows one list view entry; Attach binds it to the entry and synchronizes it.
namespace Telerik.WinControls.UI
{
    public class BaseListViewVisualItem : LightVisualElement
    {
        protected ListViewDataItem dataItem;

        public ListViewDataItem Data
        {
            get { return this.dataItem; }
        }

        public virtual void Attach(ListViewDataItem data, object context)
        {
            this.dataItem = data;
            this.Text = data == null ? string.Empty : data.Text;
            this.SynchronizeProperties();
        }

        public virtual void Synchronize()
        {
            this.SynchronizeProperties();
        }

        protected virtual void SynchronizeProperties()
        {
        }
    }
}
