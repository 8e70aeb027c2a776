// Part of the stand-in for the UI library: a month calendar with one selected date.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadCalendar : MonthCalendar, ISupportInitialize
    {
        public RadCalendar()
        {
            MaxSelectionCount = 1;
        }

        public event EventHandler SelectionChanged;

        public DateTime SelectedDate
        {
            get { return SelectionStart.Date; }
            set { SetDate(value); }
        }

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
