// Part of the stand-in for the UI library: a time-of-day picker.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTimePicker : DateTimePicker, ISupportInitialize
    {
        public RadTimePicker()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }

        // Bounds outside what the picker can show are narrowed to its own limits.
        public DateTime MinValue
        {
            get { return MinDate; }
            set { MinDate = value < MinimumDateTime ? MinimumDateTime : value; }
        }

        public DateTime MaxValue
        {
            get { return MaxDate; }
            set { MaxDate = value > MaximumDateTime ? MaximumDateTime : value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
