/*
 * Range point element that reports the RangeBar theme role and builds its visual state names from
 * the index it is given.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class RangeBarPointElement : RangePointElement
    {
        public RangeBarPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }

        public override string ThemeRole
        {
            get
            {
                return "RangeBar";
            }
        }

        /// <summary>
        /// Index 1 gives "RangeBar.Series1"; unlike the pie and donut formats, the number follows
        /// the word Series.
        /// </summary>
        protected override string GetDefaultVisualState(ChartSeries series, int index)
        {
            return string.Format("RangeBar.Series{0}", index);
        }

    }
}
