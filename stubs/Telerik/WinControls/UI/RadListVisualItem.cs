// Part of the stand-in for the UI library's PDF viewer: the drawn row of a list entry.
namespace Telerik.WinControls.UI
{
    public class RadListVisualItem : LightVisualElement
    {
        public RadListVisualItem(RadListDataItem data)
        {
            this.Data = data;
            this.Text = data.Text;
        }

        public RadListDataItem Data { get; private set; }

        public bool Selected
        {
            get { return this.Data.Selected; }
        }
    }
}
