// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A draw part for one chart element, drawn by one renderer at the view's viewport offset.</summary>
    public abstract class DrawPart<T> : IDrawPart where T : UIChartElement
    {
        private readonly T element;
        private readonly IChartRenderer renderer;

        protected DrawPart(T element, IChartRenderer renderer)
        {
            this.element = element;
            this.renderer = renderer;
        }

        public T Element
        {
            get { return this.element; }
        }

        public IChartRenderer Renderer
        {
            get { return this.renderer; }
        }

        /// <summary>Where the viewport starts on the surface (the host draws its views from their own origin).</summary>
        public virtual float ViewportOffsetX
        {
            get { return this.element.View != null ? this.element.View.Viewport.X : 0; }
        }

        public virtual float ViewportOffsetY
        {
            get { return this.element.View != null ? this.element.View.Viewport.Y : 0; }
        }

        /// <summary>The layout origin shifted by the pan of the view.</summary>
        public virtual float OffsetX
        {
            get { return this.ViewportOffsetX + (this.element.View != null ? (float)this.element.View.PlotOriginX : 0); }
        }

        public virtual float OffsetY
        {
            get { return this.ViewportOffsetY + (this.element.View != null ? (float)this.element.View.PlotOriginY : 0); }
        }

        public abstract void Draw();

        public virtual DataPoint HitTest(Point location)
        {
            return null;
        }

        protected virtual bool IsElementValid()
        {
            return this.element != null && this.element.IsVisible;
        }
    }
}
