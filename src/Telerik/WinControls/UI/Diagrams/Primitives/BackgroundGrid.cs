/*
 * Supplies the styling and visibility of a diagram's background cell grid through attached
 * properties. The values can be stored on the grid itself or on a RadDiagramElement. When the grid
 * has a Diagram, the overridden properties read the grid's own stored values; without one, they
 * return fixed defaults. Changing a styling property on a RadDiagramElement makes its
 * BackgroundGrid redraw through Refresh(true). Changing IsGridVisible on it switches the grid
 * between Visible and Collapsed. IsDynamic is the only value read from the Diagram rather than
 * from the grid.
 */
using System.Drawing;
using Size = Telerik.Windows.Diagrams.Core.Size;
using Telerik.WinControls.UI.Diagrams.Smartparts;
using Telerik.Windows.Diagrams.Core;


namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class BackgroundGrid : BackgroundGridBase
    {
        protected override void CreateChildElements()
        {
            // A ZIndex of -10 keeps the grid below sibling elements that have a higher ZIndex.
            // UpdateVisibility runs after base creation and does nothing until a Diagram is
            // available.
            this.ZIndex = -10;

            base.CreateChildElements();
            this.UpdateVisibility();
        }

        #region Properties

        public override Size CellSize
        {
            // Reads the value stored on the grid itself, not on the Diagram, and only once a
            // Diagram exists. Before that, it returns the 20 by 20 default whatever was set.
            get { return this.Diagram != null ? BackgroundGrid.GetCellSize(this) : DefaultCellSize; }
            set
            {
                // Stores the value on the grid and then raises a change notification under the CLR
                // property name.
                this.SetValue(BackgroundGrid.CellSizeProperty, value);
                this.OnNotifyPropertyChanged("CellSize");
            }
        }

        public override Brush LineStroke
        {
            get { return this.Diagram != null ? BackgroundGrid.GetLineStroke(this) : DefaultLineStroke; }
            set
            {
                // Like CellSize, the value goes onto the grid itself, so the static callback
                // reacts only if the grid is also a RadDiagramElement.
                this.SetValue(BackgroundGrid.LineStrokeProperty, value);
                this.OnNotifyPropertyChanged("LineStroke");
            }
        }

        public override double LineStrokeThickness
        {
            get { return this.Diagram != null ? BackgroundGrid.GetLineStrokeThickness(this) : DefaultLineStrokeThickness; }
            set
            {
                this.SetValue(BackgroundGrid.LineStrokeThicknessProperty, value);
                this.OnNotifyPropertyChanged("LineStrokeThickness");
            }
        }

        public override DoubleCollection LineStrokeDashArray
        {
            get { return this.Diagram != null ? BackgroundGrid.GetLineStrokeDashArray(this) : DefaultLineStrokeDashArray; }
            set
            {
                this.SetValue(BackgroundGrid.LineStrokeDashArrayProperty, value);
                this.OnNotifyPropertyChanged("LineStrokeDashArray");
            }
        }

        protected override bool IsDynamic
        {
            // Unlike the styling properties, this is read from the Diagram element, so
            // SetIsDynamic must target the diagram to have an effect.
            get { return this.Diagram != null ? BackgroundGrid.GetIsDynamic(this.Diagram) : DefaultIsDynamic; }
        }

        #endregion

        #region Default values

        /// <summary>
        /// Each default is a getter, so every read builds a fresh Size, Brush or DoubleCollection
        /// instead of sharing one instance.
        /// </summary>
        private static Size DefaultCellSize
        {
            get { return new Size(20, 20); }
        }

        private static Brush DefaultLineStroke
        {
            get { return ColorUtilities.ParseToBrush("#7FADADAD"); }
        }

        private static double DefaultLineStrokeThickness
        {
            get { return 1; }
        }

        private static DoubleCollection DefaultLineStrokeDashArray
        {
            get { return new DoubleCollection(); }
        }

        private static bool DefaultIsDynamic
        {
            get { return true; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The registered default is captured once, when the static field is initialised. Any later
        /// change on a RadDiagramElement goes through OnDependencyPropertyChanged.
        /// </summary>
        public static readonly RadProperty CellSizeProperty = RadProperty.RegisterAttached(
            "CellSize", typeof(Size), typeof(BackgroundGrid), new RadPropertyMetadata(
                DefaultCellSize, BackgroundGrid.OnDependencyPropertyChanged));

        public static Size GetCellSize(RadObject obj)
        {
            return (Size)obj.GetValue(BackgroundGrid.CellSizeProperty);
        }

        public static void SetCellSize(RadObject obj, Size value)
        {
            obj.SetValue(BackgroundGrid.CellSizeProperty, value);
        }

        public static readonly RadProperty LineStrokeProperty = RadProperty.RegisterAttached(
            "LineStroke", typeof(Brush), typeof(BackgroundGrid), new RadPropertyMetadata(
                DefaultLineStroke, BackgroundGrid.OnDependencyPropertyChanged));

        public static Brush GetLineStroke(RadObject obj)
        {
            return (Brush)obj.GetValue(BackgroundGrid.LineStrokeProperty);
        }

        public static void SetLineStroke(RadObject obj, Brush value)
        {
            obj.SetValue(BackgroundGrid.LineStrokeProperty, value);
        }

        public static readonly RadProperty LineStrokeThicknessProperty = RadProperty.RegisterAttached(
            "LineStrokeThickness", typeof(double), typeof(BackgroundGrid), new RadPropertyMetadata(
                DefaultLineStrokeThickness, BackgroundGrid.OnDependencyPropertyChanged));

        public static double GetLineStrokeThickness(RadObject obj)
        {
            return (double)obj.GetValue(BackgroundGrid.LineStrokeThicknessProperty);
        }

        public static void SetLineStrokeThickness(RadObject obj, double value)
        {
            obj.SetValue(BackgroundGrid.LineStrokeThicknessProperty, value);
        }

        public static readonly RadProperty LineStrokeDashArrayProperty = RadProperty.RegisterAttached(
            "LineStrokeDashArray", typeof(DoubleCollection), typeof(BackgroundGrid), new RadPropertyMetadata(
                DefaultLineStrokeDashArray, BackgroundGrid.OnDependencyPropertyChanged));

        public static DoubleCollection GetLineStrokeDashArray(RadObject obj)
        {
            return (DoubleCollection)obj.GetValue(BackgroundGrid.LineStrokeDashArrayProperty);
        }

        public static void SetLineStrokeDashArray(RadObject obj, DoubleCollection value)
        {
            obj.SetValue(BackgroundGrid.LineStrokeDashArrayProperty, value);
        }


        /// <summary>
        /// IsGridVisible defaults to true and uses its own callback, which only toggles visibility
        /// and does not redraw.
        /// </summary>
        public static readonly RadProperty IsGridVisibleProperty = RadProperty.RegisterAttached(
           "IsGridVisible", typeof(bool), typeof(BackgroundGrid), new RadPropertyMetadata(
               true, BackgroundGrid.OnIsGridVisiblePropertyChanged));

        public static bool GetIsGridVisible(RadObject obj)
        {
            return (bool)obj.GetValue(BackgroundGrid.IsGridVisibleProperty);
        }

        public static void SetIsGridVisible(RadObject obj, bool value)
        {
            obj.SetValue(BackgroundGrid.IsGridVisibleProperty, value);
        }

        /// <summary>
        /// This registration has no change callback, so changing IsDynamic neither refreshes nor
        /// re-shows the grid.
        /// </summary>
        public static readonly RadProperty IsDynamicProperty = RadProperty.RegisterAttached(
            "IsDynamic", typeof(bool), typeof(BackgroundGrid), new RadPropertyMetadata(BackgroundGrid.DefaultIsDynamic));

        public static bool GetIsDynamic(RadObject obj)
        {
            return (bool)obj.GetValue(BackgroundGrid.IsDynamicProperty);
        }

        public static void SetIsDynamic(RadObject obj, bool value)
        {
            obj.SetValue(BackgroundGrid.IsDynamicProperty, value);
        }

        private static void OnDependencyPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            // Values set on any object other than a RadDiagramElement are ignored here. The
            // diagram's BackgroundGrid may also be null, in which case nothing happens.
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                BackgroundGrid grid = diagram.BackgroundGrid;
                if (grid != null)
                {
                    // Passes true to Refresh so that the grid redraws with the new cell size,
                    // stroke, thickness or dash pattern.
                    grid.Refresh(true);
                }
            }
        }

        private static void OnIsGridVisiblePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = d as RadDiagramElement;
            if (diagram != null)
            {
                BackgroundGrid grid = diagram.BackgroundGrid;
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
                // Visibility is taken from the diagram's IsGridVisible value. For example,
                // SetIsGridVisible(diagram, false) leads here and collapses the grid. With no
                // Diagram, the current Visibility is kept.
                this.Visibility = BackgroundGrid.GetIsGridVisible(this.Diagram) ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
        }
    }
}
