/*
 * Defines a list view item that carries a shape, and the icon-view visual item that draws it as a
 * filled shape above a text label. On each synchronization the visual item copies the data item's
 * Key into the label and its shape into the shape element, and rebuilds any path shape as a copy
 * fitted to the item's actual size.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class DiagramListViewDataItem : ListViewDataItem
    {
        ElementShape shape;
        public DiagramListViewDataItem()
        {
        }

        public ElementShape Shape
        {
            get
            { return shape; }
            set
            {
                shape = value;
                // Raises the notification on every assignment, including one that sets the same
                // shape again.
                OnNotifyPropertyChanged("Shape");
            }
        }
    }

    public class DiagramListViewVisualItem : IconListViewVisualItem
    {
        private StackLayoutElement stackLayout;
        private LightVisualElement shapeElement;
        private LightVisualElement textElement;

         public LightVisualElement TextElement
        {
            get { return textElement; }
        }
        
         public LightVisualElement ShapeElement
        {
            get { return shapeElement; }
        }
        
        /// <summary>
        /// Builds the child tree once: a vertical stack holding the shape element first and the
        /// text element second, so the shape sits above its label.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.ClipDrawing = true;
            shapeElement = new LightVisualElement();
            shapeElement.DrawFill = true;
            shapeElement.NumberOfColors = 1;
            shapeElement.BackColor = Color.FromArgb(37, 160, 218);
            shapeElement.Margin = new Padding(5);
            shapeElement.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Child elements pass mouse input to their parent instead of handling it, so clicks
            // and drags reach the visual item itself.
            shapeElement.NotifyParentOnMouseInput = true;
            shapeElement.ShouldHandleMouseInput = false;
            shapeElement.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            textElement = new LightVisualElement();
            textElement.StretchVertically = false;
            textElement.NotifyParentOnMouseInput = true;
            textElement.ShouldHandleMouseInput = false;
            stackLayout = new StackLayoutElement();
            stackLayout.Orientation = Orientation.Vertical;
            stackLayout.StretchHorizontally = true;
            stackLayout.StretchVertically = true;
            stackLayout.Children.Add(shapeElement);
            stackLayout.Children.Add(textElement);
            stackLayout.NotifyParentOnMouseInput = true;
            stackLayout.ShouldHandleMouseInput = false;
            this.Children.Add(stackLayout);
        }

        protected override void SynchronizeProperties()
        {
            base.SynchronizeProperties();
            // Group headers use this visual item too but are not diagram items, so they skip the
            // label and shape setup and the cast below.
            if (this.dataItem is ListViewDataItemGroup)
            {
                return;
            }
            DiagramListViewDataItem item = (DiagramListViewDataItem)this.Data;
            textElement.Text = item.Key.ToString();
            shapeElement.Shape = item.Shape;
            if (shapeElement.Shape is Telerik.WinControls.Shapes.PathElementShape)
            {
                // Works on a clone because Transform changes a path in place, which would
                // otherwise alter the shape stored on the data item every time it synchronizes.
                var graphicsPath = (System.Drawing.Drawing2D.GraphicsPath)((Telerik.WinControls.Shapes.PathElementShape)item.Shape).Path.Clone();
                RectangleF r = graphicsPath.GetBounds();
                using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                {
                    // Shifts the path down by half the difference between the item height and the
                    // path height; for example, an item 100 high and a path 30 high give 50 - 15 =
                    // 35.
                    matrix.Translate(0, this.Data.ActualSize.Height / 2 - r.Height / 2);
                    // Stretches the width only; for example, an item 100 wide and path bounds 40
                    // wide give (100 - 20) / 40 = 2, making the path 80 wide.
                    matrix.Scale((dataItem.ActualSize.Width - 20) / r.Width, 1.0f);
                    graphicsPath.Transform(matrix);
                }

                shapeElement.Shape = new Telerik.WinControls.Shapes.PathElementShape(graphicsPath, this) { Bounds = new RectangleF(PointF.Empty, new SizeF(dataItem.ActualSize.Width - 10, dataItem.ActualSize.Height)) };
            }
        }
    }
}
