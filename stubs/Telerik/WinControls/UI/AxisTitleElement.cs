// Part of the stand-in for the UI library's chart engine.
using System;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The title of an axis.</summary>
    public class AxisTitleElement : UIChartElement
    {
        private readonly Axis axis;

        public AxisTitleElement(Axis axis)
        {
            this.axis = axis;
            this.Parent = axis;
            this.Padding = new Padding(0, 2, 0, 0);
        }

        internal override ChartElement Element
        {
            get { return null; }
        }

        public string Text { get; set; }

        public RadRect GetLayoutSlot()
        {
            return this.axis.Model.Title.LayoutSlot;
        }
    }
}
