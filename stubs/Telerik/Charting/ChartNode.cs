// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A node of the chart's layout tree: it has a parent, a layout slot and property values.</summary>
    public abstract class ChartNode : PropertyBagObject
    {
        public static readonly int PropertyChangedMessage = 1;
        internal ChartElement parent;
        internal ChartAreaModel chartArea;
        internal RadRect layoutSlot;
        internal int index = -1;
        internal bool isArrangeValid;
        internal bool isVisible = true;
        internal RadSize desiredSize;

        public ChartElement Parent
        {
            get { return this.parent; }
        }

        public int Index
        {
            get { return this.index; }
        }

        public RadRect LayoutSlot
        {
            get { return this.layoutSlot; }
        }

        public bool IsArrangeValid
        {
            get { return this.isArrangeValid; }
        }

        public RadSize DesiredSize
        {
            get { return this.desiredSize; }
        }

        /// <summary>The UI object that shows this node (the nearest one up the tree).</summary>
        public virtual object Presenter
        {
            get { return this.parent != null ? this.parent.Presenter : null; }
        }

        public ChartAreaModel ChartArea
        {
            get { return this.chartArea; }
        }

        public bool IsTreeLoaded
        {
            get { return this.chartArea != null; }
        }

        public RadRect Arrange(RadRect rect)
        {
            return this.Arrange(rect, true);
        }

        /// <summary>Lays the node out in the rectangle and returns its slot.</summary>
        public RadRect Arrange(RadRect rect, bool shouldRoundLayout)
        {
            this.layoutSlot = this.ArrangeOverride(rect);
            if (shouldRoundLayout)
            {
                this.ApplyLayoutRounding();
            }
            this.isArrangeValid = true;
            return this.layoutSlot;
        }

        internal virtual RadRect ArrangeOverride(RadRect rect)
        {
            return rect;
        }

        internal virtual void ApplyLayoutRounding()
        {
        }

        public void Invalidate()
        {
            this.isArrangeValid = false;
            if (this.chartArea != null)
            {
                this.chartArea.Invalidate(ChartAreaInvalidateFlags.All);
            }
        }

        /// <summary>Measures a piece of content (a label) through the presenter, or estimates it without one.</summary>
        internal RadSize MeasureContent(ChartNode owner, object content)
        {
            IChartElementPresenter presenter = this.Presenter as IChartElementPresenter;
            if (presenter != null)
            {
                return presenter.MeasureContent(owner, content);
            }
            string text = content == null ? string.Empty : content.ToString();
            return new RadSize(text.Length * 7, 14);
        }

        internal virtual void OnAttached(ChartElement parent)
        {
            this.parent = parent;
            this.chartArea = parent != null ? parent.chartArea : null;
        }

        internal virtual void OnDetached()
        {
            this.parent = null;
            this.chartArea = null;
        }

        internal virtual void ProcessMessage(ChartMessage message)
        {
        }

        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            base.OnPropertyChanged(e);
            this.isArrangeValid = false;
            if (this.parent != null)
            {
                this.parent.ProcessMessage(new ChartMessage(this, PropertyChangedMessage, e));
            }
            ChartAreaInvalidateFlags flags = PropertyKeys.GetPropertyFlags(e.Key);
            if (this.chartArea != null && flags != ChartAreaInvalidateFlags.None)
            {
                this.chartArea.Invalidate(flags);
            }
        }
    }
}
