// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A rectangle of a cartesian plot between horizontal and vertical from..to values.</summary>
    public class CartesianMarkedZoneAnnotation : CartesianChartAnnotation
    {
        private readonly CartesianMarkedZoneAnnotationModel model = new CartesianMarkedZoneAnnotationModel();
        private CartesianAxis horizontalAxis;
        private CartesianAxis verticalAxis;

        public CartesianMarkedZoneAnnotation()
        {
        }

        public CartesianMarkedZoneAnnotation(CartesianAxis horizontalAxis, CartesianAxis verticalAxis, object horizontalFrom, object horizontalTo, object verticalFrom, object verticalTo)
        {
            this.HorizontalAxis = horizontalAxis;
            this.VerticalAxis = verticalAxis;
            this.HorizontalFrom = horizontalFrom;
            this.HorizontalTo = horizontalTo;
            this.VerticalFrom = verticalFrom;
            this.VerticalTo = verticalTo;
        }

        internal override ChartAnnotationModel Model
        {
            get { return this.model; }
        }

        public CartesianAxis HorizontalAxis
        {
            get { return this.horizontalAxis; }
            set
            {
                this.horizontalAxis = value;
                this.model.FirstAxis = value != null ? value.Model : null;
            }
        }

        public CartesianAxis VerticalAxis
        {
            get { return this.verticalAxis; }
            set
            {
                this.verticalAxis = value;
                this.model.SecondAxis = value != null ? value.Model : null;
            }
        }

        public object HorizontalFrom
        {
            get { return this.model.HorizontalFrom; }
            set { this.model.HorizontalFrom = value; }
        }

        public object HorizontalTo
        {
            get { return this.model.HorizontalTo; }
            set { this.model.HorizontalTo = value; }
        }

        public object VerticalFrom
        {
            get { return this.model.VerticalFrom; }
            set { this.model.VerticalFrom = value; }
        }

        public object VerticalTo
        {
            get { return this.model.VerticalTo; }
            set { this.model.VerticalTo = value; }
        }
    }
}
