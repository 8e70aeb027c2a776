// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that hosts the chart views of a chart element: it lays the current view out in its bounds, paints it and passes the chart events on.</summary>
    public class ChartWrapper : RadElement, IChartViewHost
    {
        private readonly RadChartElement chartElement;
        private readonly ChartViewControllerCollection controllers;
        private ChartView view;

        public ChartWrapper(RadChartElement chartElement)
        {
            this.chartElement = chartElement;
            this.controllers = new ChartViewControllerCollection(this);
        }

        public event ChartViewSelectedChangingEventHandler SelectedPointChanging;

        public event ChartViewSelectedChangedEventHandler SelectedPointChanged;

        public RadChartElement ChartElement
        {
            get { return this.chartElement; }
        }

        public ChartView View
        {
            get { return this.view; }
            set
            {
                this.view = value;
                this.Invalidate();
            }
        }

        public Control Control
        {
            get { return this.ElementTree != null ? this.ElementTree.Control : null; }
        }

        public ChartViewControllerCollection Controlers
        {
            get { return this.controllers; }
        }

        void IChartViewHost.Invalidate()
        {
            this.Invalidate();
        }

        public void OnLabelFormatting(LabelElement label, ChartViewLabelFormattingEventArgs e)
        {
            this.chartElement.OnLabelFormatting(label, e);
        }

        public void OnCreateRenderer(ChartArea area, ChartViewCreateRendererEventArgs e)
        {
            this.chartElement.OnCreateRenderer(area, e);
        }

        public void OnContextMenuOpening(object sender, ChartViewContextMenuOpeningEventArgs e)
        {
            this.chartElement.OnContextMenuOpening(sender, e);
        }

        public void OnContextMenuOpening(ChartViewContextMenuOpeningEventArgs e)
        {
            this.chartElement.OnContextMenuOpening(this, e);
        }

        public bool DrillDown(DataPoint point)
        {
            return this.chartElement.DrillDown(point);
        }

        internal void OnSelectedPointChanging(ChartViewSelectedPointChangingEventArgs e)
        {
            if (this.SelectedPointChanging != null)
            {
                this.SelectedPointChanging(this, e);
            }
        }

        internal void OnSelectedPointChanged(ChartViewSelectedPointChangedEventArgs e)
        {
            if (this.SelectedPointChanged != null)
            {
                this.SelectedPointChanged(this, e);
            }
        }

        /// <summary>Hands a mouse notice to the controllers in turn (until one stops the others) and repaints when one asks.</summary>
        private void Route(Func<ChartViewController, ActionResult> action)
        {
            bool invalidate = false;
            foreach (ChartViewController controller in this.controllers)
            {
                ActionResult result = action(controller);
                invalidate |= result != null && result.ShouldInvalidate;
                if (!controller.ProcessNext)
                {
                    break;
                }
            }
            if (invalidate)
            {
                this.Invalidate();
            }
        }

        /// <summary>The mouse position in the wrapper's own coordinates, where the views are laid out.</summary>
        private MouseEventArgs ToLocal(MouseEventArgs e)
        {
            Point origin = this.LocationToControl();
            return new MouseEventArgs(e.Button, e.Clicks, e.X - origin.X, e.Y - origin.Y, e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.RouteMouseDown(e);
        }

        internal void RouteMouseDown(MouseEventArgs e)
        {
            MouseEventArgs local = this.ToLocal(e);
            this.Route(c => c.OnMouseDown(local));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.RouteMouseMove(e);
        }

        internal void RouteMouseMove(MouseEventArgs e)
        {
            MouseEventArgs local = this.ToLocal(e);
            this.Route(c => c.OnMouseMove(local));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.RouteMouseUp(e);
        }

        internal void RouteMouseUp(MouseEventArgs e)
        {
            MouseEventArgs local = this.ToLocal(e);
            this.Route(c => c.OnMouseUp(local));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.RouteMouseWheel(e);
        }

        internal void RouteMouseWheel(MouseEventArgs e)
        {
            MouseEventArgs local = this.ToLocal(e);
            this.Route(c => c.OnMouseWheel(local));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.RouteMouseLeave(e);
        }

        internal void RouteMouseLeave(EventArgs e)
        {
            this.Route(c => c.OnMouseLeave(e));
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return new SizeF(float.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, float.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            if (this.view != null)
            {
                this.view.Layout(new RadRect(0, 0, finalSize.Width, finalSize.Height));
            }
            return finalSize;
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            Graphics g = graphics.UnderlayGraphics as Graphics;
            if (this.view == null || g == null || this.Size.Width <= 0 || this.Size.Height <= 0)
            {
                return;
            }
            this.view.Draw(g, new RectangleF(0, 0, this.Size.Width, this.Size.Height));
            foreach (ChartViewController controller in this.controllers)
            {
                ViewResult result = controller.OnDraw(EventArgs.Empty) as ViewResult;
                if (result != null && result.View != null)
                {
                    result.View.Render(g);
                }
            }
        }
    }
}
