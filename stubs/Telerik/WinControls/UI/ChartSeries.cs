// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Globalization;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A series of a chart: its data points (added or bound), their elements, labels and palette colours.</summary>
    public abstract class ChartSeries : UIChartElement, ILegendInfoProvider
    {
        public static readonly RadProperty ShowLabelsProperty = RadProperty.Register("ShowLabels", typeof(bool), typeof(ChartSeries), new RadPropertyMetadata(false));
        public static readonly RadProperty DrawLinesToLabelsProperty = RadProperty.Register("DrawLinesToLabels", typeof(bool), typeof(ChartSeries), new RadPropertyMetadata(false));
        public static readonly RadProperty SyncLinesToLabelsColorProperty = RadProperty.Register("SyncLinesToLabelsColor", typeof(bool), typeof(ChartSeries), new RadPropertyMetadata(false));
        public static readonly RadProperty LinesToLabelsColorProperty = RadProperty.Register("LinesToLabelsColor", typeof(Color), typeof(ChartSeries), new RadPropertyMetadata(Color.Black));
        public static readonly RadProperty PointSizeProperty = RadProperty.Register("PointSize", typeof(SizeF), typeof(ChartSeries), new RadPropertyMetadata(new SizeF(8, 8)));
        public static readonly RadProperty LabelRotationAngleProperty = RadProperty.Register("LabelRotationAngle", typeof(double), typeof(ChartSeries), new RadPropertyMetadata(0d));
        private readonly ChartDataPointCollection dataPoints;
        private readonly LegendItemCollection legendInfos = new LegendItemCollection();
        private string labelFormat;
        private IFormatProvider labelFormatProvider = CultureInfo.CurrentCulture;
        private object dataSource;
        private string dataMember;
        private string displayMember;
        private string legendTitle;
        private bool paletteDirty = true;
        internal ChartArea area;

        protected ChartSeries()
        {
            this.dataPoints = this.CreateModel();
            this.Children = new ChartDataPointElementCollection(this);
        }

        public abstract ChartSeriesModel Model { get; }

        internal override ChartElement Element
        {
            get { return this.Model; }
        }

        public ChartDataPointCollection DataPoints
        {
            get { return this.dataPoints; }
        }

        public string Name { get; set; }

        /// <summary>The palette family whose colours this series takes; none takes the palette's global colours.</summary>
        public string Family { get; set; }

        public bool ShowLabels
        {
            get { return (bool)this.GetValue(ShowLabelsProperty); }
            set { this.SetValue(ShowLabelsProperty, value); }
        }

        /// <summary>The composite format of the point labels, e.g. "{0:P2}"; none shows the label as it is.</summary>
        public string LabelFormat
        {
            get { return this.labelFormat; }
            set
            {
                this.labelFormat = value;
                this.Invalidate();
            }
        }

        public IFormatProvider LabelFormatProvider
        {
            get { return this.labelFormatProvider; }
            set { this.labelFormatProvider = value ?? CultureInfo.CurrentCulture; }
        }

        public bool DrawLinesToLabels
        {
            get { return (bool)this.GetValue(DrawLinesToLabelsProperty); }
            set { this.SetValue(DrawLinesToLabelsProperty, value); }
        }

        public bool SyncLinesToLabelsColor
        {
            get { return (bool)this.GetValue(SyncLinesToLabelsColorProperty); }
            set { this.SetValue(SyncLinesToLabelsColorProperty, value); }
        }

        public Color LinesToLabelsColor
        {
            get { return (Color)this.GetValue(LinesToLabelsColorProperty); }
            set { this.SetValue(LinesToLabelsColorProperty, value); }
        }

        public SizeF PointSize
        {
            get { return (SizeF)this.GetValue(PointSizeProperty); }
            set { this.SetValue(PointSizeProperty, value); }
        }

        public double LabelRotationAngle
        {
            get { return (double)this.GetValue(LabelRotationAngleProperty); }
            set { this.SetValue(LabelRotationAngleProperty, value); }
        }

        public string LegendTitle
        {
            get { return this.legendTitle; }
            set
            {
                this.legendTitle = value;
                this.Invalidate();
            }
        }

        public bool IsVisibleInLegend { get; set; } = true;

        /// <summary>The list the points are made from; none takes the view's.</summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.dataPoints.Rebind();
            }
        }

        /// <summary>The table or list of the data source; none takes the view's.</summary>
        public string DataMember
        {
            get { return this.dataMember; }
            set
            {
                this.dataMember = value;
                this.dataPoints.Rebind();
            }
        }

        public string DisplayMember
        {
            get { return this.displayMember; }
            set { this.displayMember = value; }
        }

        /// <summary>The colours the view's palette gives this series (by its place in the area).</summary>
        public PaletteEntry Palette
        {
            get
            {
                ChartView view = this.View;
                if (view == null || view.Palette == null)
                {
                    return null;
                }
                int index = view.Area.Series.IndexOf(this);
                return view.Palette.GetEntry(this.Family, Math.Max(0, index));
            }
        }

        LegendItemCollection ILegendInfoProvider.LegendInfos
        {
            get { return this.legendInfos; }
        }

        protected abstract ChartDataPointCollection CreateModel();

        protected virtual DataPoint CreateDefaultDataPoint()
        {
            return new CategoricalDataPoint();
        }

        internal virtual DataPoint CreateDataPoint(params double[] value)
        {
            CategoricalDataPoint point = new CategoricalDataPoint();
            if (value != null && value.Length > 0)
            {
                point.Value = value[0];
            }
            return point;
        }

        internal DataPoint CreateDataPoint()
        {
            return this.CreateDefaultDataPoint();
        }

        /// <summary>A new point for a bound item; the CreatePoint event can give another.</summary>
        internal DataPoint CreateBoundDataPoint()
        {
            DataPoint point = this.CreateDefaultDataPoint();
            RadChartElement chartElement = this.GetChartElement();
            if (chartElement != null)
            {
                ChartViewCreatePointEventArgs args = new ChartViewCreatePointEventArgs(this, point);
                chartElement.OnCreatePoint(this, args);
                if (args.DataPoint != null)
                {
                    point = args.DataPoint;
                }
            }
            return point;
        }

        protected virtual DataPointElement CreatePointElement(DataPoint point)
        {
            return new DataPointElement(point);
        }

        /// <summary>Makes the element of a point (the CreatePointElement event can give another) and attaches it.</summary>
        internal DataPointElement CreateDataPointElement(DataPoint point)
        {
            DataPointElement element = this.CreatePointElement(point);
            RadChartElement chartElement = this.GetChartElement();
            if (chartElement != null)
            {
                ChartViewCreatePointElementEventArgs args = new ChartViewCreatePointElementEventArgs(this, point);
                args.DataPointElement = element;
                chartElement.OnCreatePointElement(this, args);
                if (args.DataPointElement != null)
                {
                    element = args.DataPointElement;
                }
            }
            point.Element = element;
            element.Parent = this;
            if (this.IsAttached)
            {
                element.Attach(this);
            }
            return element;
        }

        protected internal virtual void BindMembers()
        {
        }

        protected internal virtual void ValidatePoint(DataPoint item)
        {
        }

        protected internal virtual string GetDefaultTrackballTextForPoint(DataPoint point)
        {
            return string.Format("{0} {1}", this.Name, point.Label);
        }

        /// <summary>The series takes the fill and stroke of its palette entry; kinds that colour their points add that.</summary>
        protected virtual void OnApplyPalette()
        {
            PaletteEntry entry = this.Palette;
            if (entry != null)
            {
                this.SetValue(BackColorProperty, entry.Fill);
                this.SetValue(BorderColorProperty, entry.Stroke);
            }
        }

        internal void ApplyPaletteInternal()
        {
            this.paletteDirty = false;
            this.OnApplyPalette();
        }

        internal virtual void ValidateArea(ChartArea area)
        {
        }

        internal object GetActualDataSource()
        {
            if (this.dataSource != null)
            {
                return this.dataSource;
            }
            ChartView view = this.View ?? (this.area != null ? this.area.Owner : null);
            return view != null && view.UseDataSource ? view.DataSource : null;
        }

        internal string GetActualDataMember()
        {
            if (this.dataMember != null)
            {
                return this.dataMember;
            }
            ChartView view = this.View ?? (this.area != null ? this.area.Owner : null);
            return view != null ? view.DataMember : null;
        }

        internal void RebindFromView()
        {
            this.BindMembers();
            this.dataPoints.Rebind();
        }

        internal virtual void OnDataPointAdded(DataPoint point)
        {
            this.paletteDirty = true;
            if (point.Element != null && this.IsAttached)
            {
                point.Element.Attach(this);
            }
            this.Refresh();
        }

        internal virtual void OnDataPointRemoved(DataPoint point)
        {
            if (point.Element != null && this.IsAttached)
            {
                point.Element.Dettach();
            }
            this.Refresh();
        }

        /// <summary>Before a layout: every point has its element, attached, with its palette colours.</summary>
        protected internal virtual void EnsureVisualState(ChartArea area)
        {
            foreach (DataPoint point in this.dataPoints)
            {
                if (point.Element == null)
                {
                    this.CreateDataPointElement(point);
                }
                else if (!point.Element.IsAttached && this.IsAttached)
                {
                    point.Element.Attach(this);
                }
            }
            if (this.paletteDirty)
            {
                this.ApplyPaletteInternal();
            }
            PieSeriesModel pie = this.Model as PieSeriesModel;
            if (pie != null)
            {
                pie.LabelMargin = this.ShowLabels ? this.MeasureLabelMargin() : RadSize.Empty;
            }
        }

        /// <summary>The room the widest and the tallest label need beside a pie.</summary>
        private RadSize MeasureLabelMargin()
        {
            double width = 0;
            double height = 0;
            foreach (DataPoint point in this.dataPoints)
            {
                if (point.Element == null)
                {
                    continue;
                }
                foreach (UIChartElement child in point.Element.Children)
                {
                    LabelElement label = child as LabelElement;
                    if (label == null || string.IsNullOrEmpty(label.Text))
                    {
                        continue;
                    }
                    SizeF size = RadGdiGraphicsMeasure.MeasureString(label.Text, label.Font ?? this.Font);
                    width = Math.Max(width, size.Width + label.Padding.Horizontal + 8);
                    height = Math.Max(height, size.Height + label.Padding.Vertical + 4);
                }
            }
            return new RadSize(width, height);
        }

        /// <summary>The element of the point under a location (in the chart's coordinates), or null.</summary>
        public DataPointElement GetElement(Point location)
        {
            DataPoint point = this.HitTest(location.X, location.Y);
            if (point == null || !this.dataPoints.Contains(point))
            {
                foreach (DataPoint candidate in this.dataPoints)
                {
                    RectangleF slot = candidate.LayoutSlot.ToRectangleF();
                    if (slot.Width > 0 && slot.Height > 0 && slot.Contains(location))
                    {
                        point = candidate;
                        break;
                    }
                }
            }
            return point != null && this.dataPoints.Contains(point) ? point.Element : null;
        }

        public DataPoint HitTest(int x, int y)
        {
            return this.area != null && this.area.Renderer != null ? this.area.Renderer.HitTest(x, y) : null;
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            this.area = parent as ChartArea;
            this.paletteDirty = true;
            foreach (DataPoint point in this.dataPoints)
            {
                if (point.Element != null)
                {
                    point.Element.Attach(this);
                }
            }
            if (this.IsVisibleInLegend && this.area != null && !(this.area is PieArea) && !(this.area is FunnelArea))
            {
                LegendItem item = new LegendItem(this);
                this.area.LegendInfosInternal.Add(item);
            }
        }

        protected override void OnDettached()
        {
            if (this.area != null)
            {
                for (int i = this.area.LegendInfosInternal.Count - 1; i >= 0; i--)
                {
                    if (this.area.LegendInfosInternal[i].Element == this)
                    {
                        this.area.LegendInfosInternal.RemoveAt(i);
                    }
                }
            }
            base.OnDettached();
        }

        internal RadChartElement GetChartElement()
        {
            ChartView view = this.View ?? (this.area != null ? this.area.Owner : null);
            ChartWrapper wrapper = view != null ? view.Owner as ChartWrapper : null;
            return wrapper != null ? wrapper.ChartElement : null;
        }
    }
}
