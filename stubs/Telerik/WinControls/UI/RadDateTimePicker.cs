// Part of the stand-in for the UI library: a date picker.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        // A text that is no date in the current culture (the designer's, in another language) leaves the value as it is.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime date;
                if (DateTime.TryParse(value, out date)) Value = date;
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
