// Part of the stand-in for the UI library: a group box whose header is its text.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
