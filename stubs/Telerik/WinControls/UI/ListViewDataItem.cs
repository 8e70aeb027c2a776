// Part of the stand-in for the UI library: one entry of a list view (shown by its Text).
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class ListViewDataItem : INotifyPropertyChanged
    {
        public ListViewDataItem() { }

        public ListViewDataItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public object Key { get; set; }

        /// <summary>The size the entry is shown at.</summary>
        public Size ActualSize { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
