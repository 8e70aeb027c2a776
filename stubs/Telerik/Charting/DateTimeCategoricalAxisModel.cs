// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>A categorical axis whose categories are dates grouped by one date component.</summary>
    public class DateTimeCategoricalAxisModel : CategoricalAxisModel
    {
        public DateTimeComponent DateTimeComponent { get; set; } = DateTimeComponent.Ticks;

        internal override object GetCategoryKey(DataPoint point, object value)
        {
            if (!(value is DateTime))
            {
                return base.GetCategoryKey(point, value);
            }
            DateTime date = (DateTime)value;
            switch (this.DateTimeComponent)
            {
                case DateTimeComponent.Year: return date.Year;
                case DateTimeComponent.Quarter: return (date.Month - 1) / 3 + 1;
                case DateTimeComponent.Month: return date.Month;
                case DateTimeComponent.Week: return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case DateTimeComponent.Hour: return date.Hour;
                case DateTimeComponent.Minute: return date.Minute;
                case DateTimeComponent.Second: return date.Second;
                case DateTimeComponent.Millisecond: return date.Millisecond;
                case DateTimeComponent.Date: return date.Date;
                case DateTimeComponent.TimeOfDay: return date.TimeOfDay;
                case DateTimeComponent.Day: return date.Day;
                case DateTimeComponent.DayOfWeek: return date.DayOfWeek;
                case DateTimeComponent.DayOfYear: return date.DayOfYear;
                default: return date;
            }
        }
    }
}
