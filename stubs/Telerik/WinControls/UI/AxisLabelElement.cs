// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of an axis label: its text from the label model, its slot, and the formatting event.</summary>
    public class AxisLabelElement : UIChartElement
    {
        private AxisLabelModel labelModel;
        private string text;

        public AxisLabelElement()
        {
            this.SetDefaultValueOverride(BackColorProperty, Color.Transparent);
            this.SetDefaultValueOverride(BorderColorProperty, Color.Transparent);
        }

        public AxisLabelModel LabelModel
        {
            get { return this.labelModel; }
            set { this.labelModel = value; }
        }

        internal override ChartElement Element
        {
            get { return null; }
        }

        public string Text
        {
            get { return this.text ?? (this.labelModel != null ? Convert.ToString(this.labelModel.Content) : string.Empty); }
            set { this.text = value; }
        }

        public PointF PositionOffset { get; set; }

        /// <summary>Hidden also while a zoomed plot's pan leaves the label's place outside the axis.</summary>
        public override bool IsVisible
        {
            get { return base.IsVisible && (this.labelModel == null || this.labelModel.isVisible); }
            set { base.IsVisible = value; }
        }

        public RadRect GetLayoutSlot()
        {
            return this.labelModel != null ? this.labelModel.LayoutSlot : RadRect.Empty;
        }

        public void OnAxisLabelFormatting(ChartAxisLabelFormattingEventArgs e)
        {
            Axis axis = this.Parent as Axis;
            if (axis != null)
            {
                axis.OnLabelFormatting(e);
            }
        }
    }
}
