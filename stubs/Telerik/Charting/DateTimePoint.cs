// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>A date on a time line axis.</summary>
    public class DateTimePoint
    {
        public DateTimePoint(DateTime date)
        {
            this.Date = date;
        }

        public DateTime Date { get; private set; }
    }
}
