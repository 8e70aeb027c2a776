/*
 * Supplies the page-boundary grid drawn behind a diagram, in the same shape as the cell grid. Here
 * the cell size is the page size. The attached properties are read from the grid itself once it
 * has a Diagram, and fixed defaults are used before that. Changing a styling property on a
 * RadDiagramElement redraws its BackgroundPageGrid through Refresh(true). IsGridVisible collapses
 * or shows it. The grid always reports itself as dynamic.
 */
using System.Drawing;
using Size = Telerik.Windows.Diagrams.Core.Size;
using Telerik.WinControls.UI.Diagrams.Smartparts;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class BackgroundPageGrid : BackgroundGridBase
    {
        protected override void CreateChildElements()
        {
            // This uses the same ZIndex of -10 as the cell grid, so the two share a layer.
            // Visibility is synced only once a Diagram exists.
            this.ZIndex = -10;

            base.CreateChildElements();
            this.UpdateVisibility();
        }

        public void ResetTheme()
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
        }

        #region Properties

        public override Size CellSize
        {
            // CellSize maps onto PageSize, so the base grid logic spaces its lines one page apart.
            get { return this.Diagram != null ? BackgroundPageGrid.GetPageSize(this) : DefaultPageSize; }
            // Unlike the cell grid's setters, these setters store the value without raising a
            // property-changed notification.
            set { this.SetValue(BackgroundPageGrid.PageSizeProperty, value); }
        }

        public override Brush LineStroke
        {
            get { return this.Diagram != null ? BackgroundPageGrid.GetLineStroke(this) : DefaultLineStroke; }
            set { this.SetValue(BackgroundPageGrid.LineStrokeProperty, value); }
        }

        public override double LineStrokeThickness
        {
            get { return this.Diagram != null ? BackgroundPageGrid.GetLineStrokeThickness(this) : DefaultLineStrokeThickness; }
            set { this.SetValue(BackgroundPageGrid.LineStrokeThicknessProperty, value); }
        }

        public override DoubleCollection LineStrokeDashArray
        {
            get { return this.Diagram != null ? BackgroundPageGrid.GetLineStrokeDashArray(this) : DefaultLineStrokeDashArray; }
            set { this.SetValue(BackgroundPageGrid.LineStrokeDashArrayProperty, value); }
        }

        protected override bool IsDynamic
        {
            // Fixed at true, with no attached property to change it.
            get { return true; }
        }

        #endregion

        #region Default values

        private static Size DefaultPageSize
        {
            // The fallback page size of 1092 by 763 is also the registered default of
            // PageSizeProperty.
            get { return new Size(1092, 763); }
        }

        private static Brush DefaultLineStroke
        {
            get { return ColorUtilities.ParseToBrush("#FFDCDCDC"); }
        }

        private static double DefaultLineStrokeThickness
        {
            get { return 1; }
        }

        private static DoubleCollection DefaultLineStrokeDashArray
        {
            get { return new DoubleCollection(); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Changes on a RadDiagramElement trigger OnDependencyPropertyChanged, which redraws that
        /// diagram's page grid.
        /// </summary>
        public static readonly RadProperty PageSizeProperty = RadProperty.RegisterAttached(
            "PageSize", typeof(Size), typeof(BackgroundPageGrid), new RadPropertyMetadata(
                DefaultPageSize, BackgroundPageGrid.OnDependencyPropertyChanged));

        public static Size GetPageSize(RadObject obj)
        {
            return (Size)obj.GetValue(BackgroundPageGrid.PageSizeProperty);
        }

        public static void SetPageSize(RadObject obj, Size value)
        {
            obj.SetValue(BackgroundPageGrid.PageSizeProperty, value);
        }

        public Size PageSize
        {
            // Reads the stored value with no Diagram check. With nothing set it still returns
            // DefaultPageSize, because that is the registered default.
            get { return (Size)this.GetValue(BackgroundPageGrid.PageSizeProperty); }
            set { this.SetValue(BackgroundPageGrid.PageSizeProperty, value); }
        }

        /// <summary>
        /// The registered default is a different hex color from DefaultLineStroke. So with a
        /// Diagram and no stored value, LineStroke returns this brush, and without a Diagram it
        /// returns DefaultLineStroke.
        /// </summary>
        public static readonly RadProperty LineStrokeProperty = RadProperty.RegisterAttached(
            "LineStroke", typeof(Brush), typeof(BackgroundPageGrid), new RadPropertyMetadata(
                ColorUtilities.ParseToBrush("#ADD6FF"), BackgroundPageGrid.OnDependencyPropertyChanged));

        public static Brush GetLineStroke(RadObject obj)
        {
            return (Brush)obj.GetValue(BackgroundPageGrid.LineStrokeProperty);
        }

        public static void SetLineStroke(RadObject obj, Brush value)
        {
            obj.SetValue(BackgroundPageGrid.LineStrokeProperty, value);
        }

        public static readonly RadProperty LineStrokeThicknessProperty = RadProperty.RegisterAttached(
            "LineStrokeThickness", typeof(double), typeof(BackgroundPageGrid), new RadPropertyMetadata(
                DefaultLineStrokeThickness, BackgroundPageGrid.OnDependencyPropertyChanged));

        public static double GetLineStrokeThickness(RadObject obj)
        {
            return (double)obj.GetValue(BackgroundPageGrid.LineStrokeThicknessProperty);
        }

        public static void SetLineStrokeThickness(RadObject obj, double value)
        {
            obj.SetValue(BackgroundPageGrid.LineStrokeThicknessProperty, value);
        }

        public static readonly RadProperty LineStrokeDashArrayProperty = RadProperty.RegisterAttached(
            "LineStrokeDashArray", typeof(DoubleCollection), typeof(BackgroundPageGrid), new RadPropertyMetadata(
                DefaultLineStrokeDashArray, BackgroundPageGrid.OnDependencyPropertyChanged));

        public static DoubleCollection GetLineStrokeDashArray(RadObject obj)
        {
            return (DoubleCollection)obj.GetValue(BackgroundPageGrid.LineStrokeDashArrayProperty);
        }

        public static void SetLineStrokeDashArray(RadObject obj, DoubleCollection value)
        {
            obj.SetValue(BackgroundPageGrid.LineStrokeDashArrayProperty, value);
        }

        /// <summary>
        /// This defaults to true. Its callback only shows or collapses the page grid and does not
        /// redraw it.
        /// </summary>
        public static readonly RadProperty IsGridVisibleProperty = RadProperty.RegisterAttached(
           "IsGridVisible", typeof(bool), typeof(BackgroundPageGrid), new RadPropertyMetadata(
               true, BackgroundPageGrid.OnIsGridVisiblePropertyChanged));

        public static bool GetIsGridVisible(RadObject obj)
        {
            return (bool)obj.GetValue(BackgroundPageGrid.IsGridVisibleProperty);
        }

        public static void SetIsGridVisible(RadObject obj, bool value)
        {
            obj.SetValue(BackgroundPageGrid.IsGridVisibleProperty, value);
        }

        private static void OnDependencyPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            // Only a RadDiagramElement with a non-null BackgroundPageGrid is acted on. Values set
            // on the grid itself do not reach this redraw unless the grid is also such an element.
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                BackgroundPageGrid grid = diagram.BackgroundPageGrid;
                if (grid != null)
                {
                    grid.Refresh(true);
                }
            }
        }

        private static void OnIsGridVisiblePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                BackgroundPageGrid grid = diagram.BackgroundPageGrid;
                if (grid != null)
                {
                    grid.UpdateVisibility();
                }
            }
        }

        #endregion

        private void UpdateVisibility()
        {
            if (this.Diagram != null)
            {
                // The value is read from the diagram. For example, SetIsGridVisible(diagram,
                // false) collapses the page grid. Without a Diagram, the current Visibility stays
                // as it is.
                this.Visibility = BackgroundPageGrid.GetIsGridVisible(this.Diagram) ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
        }
    }
}
