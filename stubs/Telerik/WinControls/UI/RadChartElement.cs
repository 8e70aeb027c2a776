// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of a chart control: the title, the legend and the views with their area.</summary>
    public class RadChartElement : LightVisualElement
    {
        private ChartWrapper wrapper;
        private LightVisualElement titleElement;
        private ChartLegendElement legendElement;
        private ChartViewCollection views;
        private int currentViewIndex;
        private bool showLegend;
        private bool showTitle;
        private TitlePosition titlePosition = TitlePosition.Top;
        private LegendPosition legendPosition = LegendPosition.Right;

        public event ChartViewLabelFormattingEventHandler LabelFormatting;

        public event ChartViewCreatePointEventHandler CreatePoint;

        public event ChartViewCreatePointElementEventHandler CreatePointElement;

        public event ChartViewContextMenuOpeningEventHandler ContextMenuOpening;

        public event ChartViewCreateRendererEventHandler CreateRenderer;

        public event DrillEventHandler Drill;

        public event EventHandler CurrentViewIndexChanged;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.SetDefaultValueOverride(DrawFillProperty, true);
            this.SetDefaultValueOverride(VisualElement.BackColorProperty, Color.White);
            this.wrapper = new ChartWrapper(this);
            this.views = new ChartViewCollection(this.wrapper);
            this.views.AddNew();
            this.wrapper.View = this.views[0];
            // Points follow the mouse, and a right click offers the palettes.
            this.wrapper.Controlers.Add(new ChartDataPointElementController());
            this.titleElement = new LightVisualElement();
            this.titleElement.Text = string.Empty;
            this.titleElement.TextAlignment = ContentAlignment.MiddleCenter;
            this.titleElement.Visibility = ElementVisibility.Collapsed;
            this.legendElement = new ChartLegendElement(this);
            this.legendElement.Visibility = ElementVisibility.Collapsed;
            this.Children.Add(this.titleElement);
            this.Children.Add(this.legendElement);
            this.Children.Add(this.wrapper);
            this.legendElement.Provider = this.views[0].Area;
        }

        /// <summary>Sets a value the control's own colours put over the theme's.</summary>
        public void SetThemeValueOverride(RadProperty property, object value, string state)
        {
            // The state is ignored and the value is set as an ordinary local value, so it holds in
            // every visual state; the library keeps such an override per state, apart from local
            // values.
            this.SetValue(property, value);
        }

        public void ResetThemeValueOverride(RadProperty property)
        {
            // This clears the local value, so it also removes a value set directly through
            // SetValue, not only one set through SetThemeValueOverride.
            this.ResetValue(property, ValueResetFlags.Local);
        }

        public ChartWrapper Wrapper
        {
            get { return this.wrapper; }
        }

        public ChartView View
        {
            get { return this.views[this.currentViewIndex]; }
        }

        public ChartViewCollection Views
        {
            get { return this.views; }
        }

        public int CurrentViewIndex
        {
            get { return this.currentViewIndex; }
            set
            {
                if (value < 0 || value >= this.views.Count || value == this.currentViewIndex)
                {
                    return;
                }
                this.currentViewIndex = value;
                this.wrapper.View = this.View;
                this.OnCurrentViewIndexChanged();
            }
        }

        public LightVisualElement TitleElement
        {
            get { return this.titleElement; }
        }

        public ChartLegendElement LegendElement
        {
            get { return this.legendElement; }
        }

        public bool ShowTitle
        {
            get { return this.showTitle; }
            set
            {
                this.showTitle = value;
                this.titleElement.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
                this.InvalidateMeasure(true);
            }
        }

        public bool ShowLegend
        {
            get { return this.showLegend; }
            set
            {
                this.showLegend = value;
                this.legendElement.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
                this.InvalidateMeasure(true);
            }
        }

        public TitlePosition TitlePosition
        {
            get { return this.titlePosition; }
            set
            {
                this.titlePosition = value;
                this.InvalidateMeasure(true);
            }
        }

        public LegendPosition LegendPosition
        {
            get { return this.legendPosition; }
            set
            {
                this.legendPosition = value;
                this.InvalidateMeasure(true);
            }
        }

        /// <summary>Where a floating legend stands, from the top left corner.</summary>
        public Point LegendOffset { get; set; }

        /// <summary>
        /// Both drill navigation settings are only stored and nothing here reads them, so no
        /// navigation bar appears; the library shows one when ShowDrillNavigation is set.
        /// </summary>
        public DrillNavigationMode DrillNavigationMode { get; set; }

        public bool ShowDrillNavigation { get; set; }

        public bool DrillDown(DataPoint point)
        {
            return this.MoveToView(this.currentViewIndex + 1, point);
        }

        public bool DrillUp()
        {
            return this.MoveToView(this.currentViewIndex - 1, null);
        }

        public bool DrillToTop()
        {
            return this.MoveToView(0, null);
        }

        private bool MoveToView(int index, DataPoint point)
        {
            if (index < 0 || index >= this.views.Count || index == this.currentViewIndex)
            {
                return false;
            }
            DrillEventArgs args = new DrillEventArgs(this.views[index], point);
            if (this.Drill != null)
            {
                this.Drill(this, args);
            }
            this.CurrentViewIndex = index;
            return true;
        }

        protected virtual void OnCurrentViewIndexChanged()
        {
            if (this.CurrentViewIndexChanged != null)
            {
                this.CurrentViewIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Points the legend at the items of the current area: a pie lists its slices, other areas their series.</summary>
        internal void UpdateLegendProvider()
        {
            this.OnCurrentViewIndexChanged();
        }

        internal void OnLabelFormatting(LabelElement label, ChartViewLabelFormattingEventArgs e)
        {
            if (this.LabelFormatting != null)
            {
                this.LabelFormatting(label, e);
            }
        }

        internal void OnCreateRenderer(ChartArea area, ChartViewCreateRendererEventArgs e)
        {
            if (this.CreateRenderer != null)
            {
                this.CreateRenderer(area, e);
            }
        }

        internal void OnCreatePoint(object sender, ChartViewCreatePointEventArgs e)
        {
            if (this.CreatePoint != null)
            {
                this.CreatePoint(sender, e);
            }
        }

        internal void OnCreatePointElement(object sender, ChartViewCreatePointElementEventArgs e)
        {
            if (this.CreatePointElement != null)
            {
                this.CreatePointElement(sender, e);
            }
        }

        internal void OnContextMenuOpening(object sender, ChartViewContextMenuOpeningEventArgs e)
        {
            if (this.ContextMenuOpening != null)
            {
                this.ContextMenuOpening(sender, e);
            }
        }

        // The chart element takes the mouse capture (the control gives it), so it hands the mouse on to the views' host.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.wrapper.RouteMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.wrapper.RouteMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.wrapper.RouteMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.wrapper.RouteMouseWheel(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.wrapper.RouteMouseLeave(e);
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
            }
            return new SizeF(float.IsInfinity(availableSize.Width) ? 480 : availableSize.Width, float.IsInfinity(availableSize.Height) ? 320 : availableSize.Height);
        }

        /// <summary>The title takes its side, the legend its side, and the views the rest.</summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF rest = new RectangleF(PointF.Empty, finalSize);
            if (this.showTitle)
            {
                SizeF title = this.MeasureTitle(rest.Width);
                switch (this.titlePosition)
                {
                    case TitlePosition.Top:
                        this.titleElement.Arrange(new RectangleF(rest.X, rest.Y, rest.Width, title.Height));
                        rest = new RectangleF(rest.X, rest.Y + title.Height, rest.Width, Math.Max(0, rest.Height - title.Height));
                        break;
                    case TitlePosition.Bottom:
                        this.titleElement.Arrange(new RectangleF(rest.X, rest.Bottom - title.Height, rest.Width, title.Height));
                        rest = new RectangleF(rest.X, rest.Y, rest.Width, Math.Max(0, rest.Height - title.Height));
                        break;
                    case TitlePosition.Left:
                        this.titleElement.Arrange(new RectangleF(rest.X, rest.Y, title.Width, rest.Height));
                        rest = new RectangleF(rest.X + title.Width, rest.Y, Math.Max(0, rest.Width - title.Width), rest.Height);
                        break;
                    default:
                        this.titleElement.Arrange(new RectangleF(rest.Right - title.Width, rest.Y, title.Width, rest.Height));
                        rest = new RectangleF(rest.X, rest.Y, Math.Max(0, rest.Width - title.Width), rest.Height);
                        break;
                }
            }
            if (this.showLegend)
            {
                this.legendElement.Measure(rest.Size);
                SizeF legend = this.legendElement.DesiredSize;
                legend = new SizeF(Math.Min(legend.Width, rest.Width / 2), Math.Min(legend.Height, rest.Height));
                switch (this.legendPosition)
                {
                    case LegendPosition.Left:
                        this.legendElement.Arrange(new RectangleF(rest.X, rest.Y + (rest.Height - legend.Height) / 2, legend.Width, legend.Height));
                        rest = new RectangleF(rest.X + legend.Width, rest.Y, rest.Width - legend.Width, rest.Height);
                        break;
                    case LegendPosition.Top:
                        this.legendElement.Arrange(new RectangleF(rest.X + (rest.Width - legend.Width) / 2, rest.Y, legend.Width, legend.Height));
                        rest = new RectangleF(rest.X, rest.Y + legend.Height, rest.Width, rest.Height - legend.Height);
                        break;
                    case LegendPosition.Bottom:
                        this.legendElement.Arrange(new RectangleF(rest.X + (rest.Width - legend.Width) / 2, rest.Bottom - legend.Height, legend.Width, legend.Height));
                        rest = new RectangleF(rest.X, rest.Y, rest.Width, rest.Height - legend.Height);
                        break;
                    case LegendPosition.Float:
                        this.legendElement.Arrange(new RectangleF(this.LegendOffset, legend));
                        break;
                    default:
                        this.legendElement.Arrange(new RectangleF(rest.Right - legend.Width, rest.Y + (rest.Height - legend.Height) / 2, legend.Width, legend.Height));
                        rest = new RectangleF(rest.X, rest.Y, rest.Width - legend.Width, rest.Height);
                        break;
                }
            }
            this.wrapper.Arrange(rest);
            return finalSize;
        }

        private SizeF MeasureTitle(float width)
        {
            Font font = this.titleElement.Font ?? Control.DefaultFont;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                SizeF size = g.MeasureString(this.titleElement.Text ?? string.Empty, font, (int)Math.Max(1, width));
                return new SizeF((float)Math.Ceiling(size.Width) + 4, (float)Math.Ceiling(size.Height) + 6);
            }
        }
    }
}
