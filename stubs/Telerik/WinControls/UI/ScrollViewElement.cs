// Part of the stand-in for the UI library (used by its chart).
using System;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>An element that shows one view element, with scroll bars when the view does not fit (the chart legend scrolls no further than that).</summary>
    public class ScrollViewElement : LightVisualElement
    {
        /// <summary>
        /// Both scroll bars are always laid out on the right and bottom edges, and the view always
        /// sits unscrolled at the top-left, so the bars move nothing; the library hides unneeded
        /// bars and scrolls the view with them.
        /// </summary>
        private RadScrollBarElement verticalScrollBar;
        private RadScrollBarElement horizontalScrollBar;
        private LightVisualElement viewElement;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.viewElement = new LightVisualElement();
            this.verticalScrollBar = new RadScrollBarElement();
            this.horizontalScrollBar = new RadScrollBarElement();
            this.Children.Add(this.viewElement);
            this.Children.Add(this.verticalScrollBar);
            this.Children.Add(this.horizontalScrollBar);
        }

        public RadAutoSizeMode AutoSizeMode { get; set; }

        public LightVisualElement ViewElement
        {
            get { return this.viewElement; }
        }

        public RadScrollBarElement VScrollBar
        {
            get { return this.verticalScrollBar; }
        }

        public RadScrollBarElement HScrollBar
        {
            get { return this.horizontalScrollBar; }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.viewElement.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            foreach (RadElement child in this.viewElement.Children)
            {
                child.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            }
            SizeF desired = this.viewElement.DesiredSize;
            return new SizeF(Math.Min(desired.Width, availableSize.Width), Math.Min(desired.Height, availableSize.Height));
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            this.viewElement.Arrange(new RectangleF(PointF.Empty, this.viewElement.DesiredSize));
            this.verticalScrollBar.Arrange(new RectangleF(finalSize.Width - RadScrollBarElement.VerticalScrollBarWidth, 0, RadScrollBarElement.VerticalScrollBarWidth, finalSize.Height));
            this.horizontalScrollBar.Arrange(new RectangleF(0, finalSize.Height - RadScrollBarElement.HorizontalScrollBarHeight, finalSize.Width, RadScrollBarElement.HorizontalScrollBarHeight));
            return finalSize;
        }
    }
}
