using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    [ToolboxItem(true)]
    public class SteplineSeries : LineSeriesBase
    {
        /// <summary>
        /// Initializes a new instance of the SteplineSeries class.
        /// </summary>
        public SteplineSeries()
        {
            // Point markers default to an empty size so only the step line is drawn.
            this.SetDefaultValueOverride(ChartSeries.PointSizeProperty, SizeF.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the SteplineSeries class with the specified
        /// point size.
        /// </summary>
        public SteplineSeries(SizeF pointSize)
        {
            // This overload leaves the empty-size default override unset and sets PointSize
            // locally instead.
            this.PointSize = pointSize;
        }

        /// <summary>
        /// Initializes a new instance of the SteplineSeries class with the specified
        /// bound value member.
        /// </summary>
        public SteplineSeries(string valueMember)
            : base(valueMember)
        {
            this.SetDefaultValueOverride(ChartSeries.PointSizeProperty, SizeF.Empty);
        }
        
        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            // Each point is wrapped in a SteplinePointElement.
            return new SteplinePointElement(point);
        }
    }
}
