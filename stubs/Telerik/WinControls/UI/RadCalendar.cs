// Part of the stand-in for the UI library: a month calendar with one selected date.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadCalendar : MonthCalendar, ISupportInitialize
    {
        // Mono sizes the day cells by Font.Height, a pixel lower than its fonts' lines, and draws the day
        // names and numbers only where a whole line fits: the calendar showed no days. They are drawn
        // clipped to their cells instead, as the library's calendar shows them.
        public RadCalendar()
        {
            MaxSelectionCount = 1;
            if (typeof(MonthCalendar).GetField("centered_format", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) is StringFormat format)
                format.FormatFlags &= ~StringFormatFlags.LineLimit;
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
