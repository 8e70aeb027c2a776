// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A funnel: one segment per point, its height from its share of the total.</summary>
    public class FunnelSeries : ChartSeries
    {
        private FunnelSeriesModel model;
        private string valueMember;
        private string legendTitleMember;

        public FunnelSeries()
        {
        }

        public FunnelSeries(string valueMember, string legendTitleMember)
        {
            this.valueMember = valueMember;
            this.legendTitleMember = legendTitleMember;
        }

        public override ChartSeriesModel Model
        {
            get { return this.model; }
        }

        public string ValueMember
        {
            get { return this.valueMember; }
            set
            {
                this.valueMember = value;
                this.DataPoints.BindingSource.Bind(value, (int)BindingDataMapping.Value);
            }
        }

        public string LegendTitleMember
        {
            get { return this.legendTitleMember; }
            set
            {
                this.legendTitleMember = value;
                this.DataPoints.BindingSource.Bind(value, (int)BindingDataMapping.LegendTitle);
            }
        }

        public ContentAlignment LabelAlignment
        {
            get { return this.model.LabelAlignment; }
            set { this.model.LabelAlignment = value; }
        }

        public float NeckRatio
        {
            get { return this.model.NeckRatio; }
            set { this.model.NeckRatio = value; }
        }

        public bool DynamicSlope
        {
            get { return this.model.DynamicSlope; }
            set { this.model.DynamicSlope = value; }
        }

        public bool DynamicHeight
        {
            get { return this.model.DynamicHeight; }
            set { this.model.DynamicHeight = value; }
        }

        public int SegmentSpacing
        {
            get { return this.model.SegmentSpacing; }
            set { this.model.SegmentSpacing = value; }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new FunnelSeriesModel();
            return new ChartDataPointCollection(this);
        }

        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.valueMember, (int)BindingDataMapping.Value);
            this.DataPoints.BindingSource.Bind(this.legendTitleMember, (int)BindingDataMapping.LegendTitle);
        }

        public PaletteEntry GetFunnelSegmentColors(int index)
        {
            return this.View != null && this.View.Palette != null ? this.View.Palette.GetEntry(this.Family, index) : null;
        }

        /// <summary>Each segment takes the palette entry at its place.</summary>
        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            int index = 0;
            foreach (UIChartElement element in this.Children)
            {
                PaletteEntry entry = this.GetFunnelSegmentColors(index++);
                if (entry != null)
                {
                    element.SetValue(BackColorProperty, entry.Fill);
                    element.SetValue(BorderColorProperty, entry.Stroke);
                }
            }
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new FunnelDataPoint();
        }

        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new FunnelDataPoint(value[0]);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new FunnelPointElement((FunnelDataPoint)point);
        }

        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is FunnelDataPoint))
            {
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }

        internal override void ValidateArea(ChartArea area)
        {
            if (!(area is FunnelArea))
            {
                throw new InvalidOperationException("FunnelSeries can be added only to a funnel area.");
            }
        }
    }
}
