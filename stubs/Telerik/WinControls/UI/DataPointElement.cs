// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that shows one data point: its colours, its label (a child) and the properties it passes on to the point.</summary>
    public class DataPointElement : ChartImageElement
    {
        public static readonly RadProperty IsSelectedProperty = RadProperty.Register("IsSelected", typeof(bool), typeof(DataPointElement), new RadPropertyMetadata(false));
        private static readonly Dictionary<RadProperty, int> boundProperties = new Dictionary<RadProperty, int>();
        private readonly DataPoint dataPoint;

        public DataPointElement(DataPoint dataPoint)
        {
            this.dataPoint = dataPoint;
            LabelElement label = this.CreateLabelElement(this);
            if (label != null)
            {
                this.Children.Add(label);
                label.Parent = this;
            }
        }

        /// <summary>A change of the element property is passed on to the point's property under the key.</summary>
        protected static void Bind(int propertyKey, RadProperty property)
        {
            lock (boundProperties)
            {
                boundProperties[property] = propertyKey;
            }
        }

        public DataPoint DataPoint
        {
            get { return this.dataPoint; }
        }

        internal override ChartElement Element
        {
            get { return null; }
        }

        public bool IsSelected
        {
            get { return this.dataPoint.IsSelected; }
        }

        /// <summary>The size of the point's marker, from its series.</summary>
        public SizeF PointSize
        {
            get
            {
                ChartSeries series = this.Parent as ChartSeries;
                return series != null ? series.PointSize : SizeF.Empty;
            }
        }

        public float HeightAspectRatio { get; set; } = 1f;

        internal virtual void OnMouseEnter(MouseEventArgs e)
        {
            this.SetValue(IsMouseOverProperty, true);
            this.BuildVisualState();
        }

        internal virtual void OnMouseLeave(MouseEventArgs e)
        {
            this.SetValue(IsMouseOverProperty, false);
            this.SetValue(IsMouseDownProperty, false);
            this.BuildVisualState();
        }

        internal virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        internal virtual void OnMouseDown(MouseEventArgs e)
        {
            this.SetValue(IsMouseDownProperty, true);
            this.BuildVisualState();
        }

        internal virtual void OnMouseUp(MouseEventArgs e)
        {
            this.SetValue(IsMouseDownProperty, false);
            this.BuildVisualState();
        }

        protected virtual LabelElement CreateLabelElement(DataPointElement point)
        {
            return new CartesianLabelElement(point);
        }

        protected virtual int GetStyleIndex()
        {
            ChartSeries series = this.Parent as ChartSeries;
            return series != null ? series.DataPoints.IndexOf(this.dataPoint) : 0;
        }

        protected virtual string GetDefaultVisualState(ChartSeries series, int index)
        {
            return this.GetType().Name;
        }

        protected override void OnAttached(UIChartElement parent)
        {
            this.Parent = parent;
            foreach (UIChartElement child in this.Children)
            {
                child.Attach(this);
            }
        }

        protected override void OnDettached()
        {
            foreach (UIChartElement child in this.Children)
            {
                child.Dettach();
            }
            base.OnDettached();
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            int key;
            if (boundProperties.TryGetValue(e.Property, out key))
            {
                this.dataPoint.SetValue(key, e.NewValue);
            }
        }
    }
}
