// Part of the stand-in for the UI library: one entry of a drop-down list (shown by its Text).
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        public RadListDataItem() { }

        public RadListDataItem(string text)
        {
            Text = text;
        }

        public RadListDataItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public bool Selected { get; set; }
        public object DataBoundItem { get; set; }
        public int Index { get; set; } = -1;

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
