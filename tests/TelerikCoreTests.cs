/*
 * Tests the element model beneath the controls. It covers property values with their sources and
 * change notices, stack measure and arrange, routing mouse input to the element under the pointer,
 * and painting to a bitmap. HostControl is a small control that adds one stack element as its only
 * child when it builds its items. Tests then add fixed-size elements to that stack, feed it mouse
 * events and paint it onto any Graphics.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The UI library stand-in's core: property layers and change notice, layout, mouse routing, painting.</summary>
    public class TelerikCoreTests
    {
        /// <summary>
        /// Stack is only assigned in CreateChildItems, so Add needs the element tree to be built
        /// first.
        /// </summary>
        private sealed class HostControl : RadControl
        {
            public readonly List<RadElement> Items = new List<RadElement>();

            public StackLayoutElement Stack { get; private set; }

            protected override void CreateChildItems(RadElement parent)
            {
                this.Stack = new StackLayoutElement();
                parent.Children.Add(this.Stack);
            }

            public LightVisualElement Add(int width, int height)
            {
                // MinSize sets how much room the element takes in the stack.
                var item = new LightVisualElement { MinSize = new Size(width, height) };
                this.Stack.Children.Add(item);
                this.Items.Add(item);
                return item;
            }

            public void Mouse(string what, int x, int y)
            {
                var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                // "down" and "up" carry the left button; any other word becomes a move with no
                // button and no click count.
                if (what == "down") this.OnMouseDown(e);
                else if (what == "up") this.OnMouseUp(e);
                else this.OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }

            /// <summary>
            /// Paints the full client area onto whatever Graphics it is given, such as a bitmap's,
            /// without needing a shown window.
            /// </summary>
            public void PaintOn(Graphics g) => this.OnPaint(new PaintEventArgs(g, this.ClientRectangle));
        }

        [Fact]
        public void PropertyLayersDefaultsAndChangeNotice()
        {
            var parent = new LightVisualElement();
            var child = new LightVisualElement();
            parent.Children.Add(child);
            var seen = new List<RadPropertyChangedEventArgs>();
            child.RadPropertyChanged += (s, e) => seen.Add(e);

            Assert.False(child.DrawFill);
            // Setting the same value twice raises one notice, because only the first assignment
            // changes the value.
            child.DrawFill = true;
            child.DrawFill = true;
            Assert.Single(seen);
            Assert.Equal(false, seen[0].OldValue);
            Assert.Equal(true, seen[0].NewValue);

            // A default override is weaker than the local value; a reset falls back to it.
            child.SetDefaultValueOverride(LightVisualElement.DrawFillProperty, false);
            Assert.Single(seen);
            // The reset drops the local true back to the override's false, which is a change and
            // raises the second notice.
            child.ResetValue(LightVisualElement.DrawFillProperty);
            Assert.Equal(ValueSource.DefaultValueOverride, child.GetValueSource(LightVisualElement.DrawFillProperty));
            Assert.Equal(2, seen.Count);

            // ForeColor is inherited from the parent until the child sets its own.
            parent.ForeColor = Color.Red;
            // The inherited change raises the third notice on the child itself.
            Assert.Equal(Color.Red, child.ForeColor);
            Assert.Equal(VisualElement.ForeColorProperty, seen[2].Property);
            child.ForeColor = Color.Blue;
            parent.ForeColor = Color.Green;
            Assert.Equal(Color.Blue, child.ForeColor);
            // The fourth notice comes from the child's own Blue. The parent's later Green is
            // masked by the local value and raises none.
            Assert.Equal(4, seen.Count);

            // A one-way binding follows its source and beats the local value.
            var source = new LightVisualElement();
            child.BindProperty(LightVisualElement.BorderColorProperty, source, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            source.BorderColor = Color.Orange;
            Assert.Equal(Color.Orange, child.BorderColor);
            child.UnbindProperty(LightVisualElement.BorderColorProperty);
            source.BorderColor = Color.Olive;
            // Once unbound, the child keeps a value of its own, and later changes to the source no
            // longer reach it.
            Assert.NotEqual(Color.Olive, child.BorderColor);
        }

        [Fact]
        public void StackMeasuresAndArrangesItsChildren()
        {
            var stack = new StackLayoutElement { Orientation = Orientation.Vertical, ElementSpacing = 2, Padding = new Padding(3) };
            var a = new LightVisualElement { MinSize = new Size(20, 10) };
            var b = new LightVisualElement { MinSize = new Size(30, 15), StretchHorizontally = false, Alignment = ContentAlignment.TopRight };
            var gone = new LightVisualElement { MinSize = new Size(50, 50), Visibility = ElementVisibility.Collapsed };
            stack.Children.Add(a);
            stack.Children.Add(gone);
            stack.Children.Add(b);

            // Worked example: width is max(20, 30) + 3 + 3 = 36, and height is 10 + 2 + 15 + 3 + 3
            // = 33. The collapsed element adds neither its size nor a spacing.
            stack.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            Assert.Equal(new SizeF(36, 33), stack.DesiredSize);

            stack.Arrange(new RectangleF(0, 0, 100, 50));
            // a stretches over the 94 pixels inside the 3-pixel padding, from x 3 to 97.
            Assert.Equal(new Rectangle(3, 3, 94, 10), a.Bounds);
            // b keeps its width of 30 and is aligned right, so x is 100 - 3 - 30 = 67. Its top is
            // 3 + 10 + 2 = 15.
            Assert.Equal(new Rectangle(67, 15, 30, 15), b.Bounds);
            Assert.Equal(new Rectangle(0, 0, 100, 50), stack.Bounds);

            // A margin is kept free around the element.
            a.Margin = new Padding(1, 2, 0, 0);
            stack.Measure(new SizeF(100, 50));
            stack.Arrange(new RectangleF(0, 0, 100, 50));
            // The margin moves a by 1 and 2 and takes 1 off its width: x 4, y 5, width 93.
            Assert.Equal(new Rectangle(4, 5, 93, 10), a.Bounds);
        }

        [Fact]
        public void MouseGoesToTheElementUnderThePointer()
        {
            using (var host = new HostControl { Size = new Size(100, 20) })
            {
                var first = host.Add(40, 20);
                var second = host.Add(40, 20);
                // The child primitive sits inside the second item; press state and the click are
                // still checked on the second item itself.
                second.Children.Add(new FillPrimitive());
                // Layout has to run before hit testing, so that every element has bounds.
                host.ElementTree.PerformLayout();

                var log = new List<string>();
                first.Click += (s, e) => log.Add("click first");
                second.Click += (s, e) => log.Add("click second");
                first.MouseLeave += (s, e) => log.Add("leave first");
                second.MouseEnter += (s, e) => log.Add("enter second");

                Assert.Same(first, host.ElementTree.GetElementAtPoint(new Point(10, 10)));
                // The two 40-wide items cover x 0 to 80, so x 90 hits the stack itself.
                Assert.Same(host.Stack, host.ElementTree.GetElementAtPoint(new Point(90, 10)));
                host.Mouse("move", 10, 10);
                // Moving from first to second raises leave on first, then enter on second.
                host.Mouse("move", 50, 10);
                host.Mouse("down", 50, 10);
                Assert.True(second.IsMouseDown);
                host.Mouse("up", 50, 10);
                Assert.Equal(new[] { "leave first", "enter second", "click second" }, log);

                // Pressed on one element, released over another: no click.
                host.Mouse("down", 10, 10);
                host.Mouse("up", 50, 10);
                Assert.Equal(3, log.Count);
            }
        }

        [Fact]
        public void ControlPaintsFillAndBorderOfItsElements()
        {
            using (var host = new HostControl { Size = new Size(60, 40) })
            using (var bitmap = new Bitmap(60, 40))
            using (var g = Graphics.FromImage(bitmap))
            {
                var item = host.Add(10, 10);
                // The 5-pixel margin leaves a white band around the item. Point (2,2) falls in
                // that band, (5,20) on the border's left edge and (10,20) inside the fill.
                item.Margin = new Padding(5);
                item.DrawFill = true;
                item.BackColor = Color.Red;
                item.DrawBorder = true;
                item.BorderColor = Color.Blue;
                g.Clear(Color.White);
                host.PaintOn(g);

                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(5, 20).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 20).ToArgb());

                // Collapsed elements are not painted.
                item.Visibility = ElementVisibility.Collapsed;
                g.Clear(Color.White);
                host.PaintOn(g);
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 20).ToArgb());
            }
        }

        [Fact]
        public void DrawnShapeWithOnlyItsFirstPointHasNoStrayLine()
        {
            var start = new Telerik.Windows.Diagrams.Core.Point(200, 150);
            var segments = new[] { Telerik.Windows.Diagrams.Core.DrawingToolSegment.Create(start, start) };

            // A shape drawn from a single point has one segment whose start and end are the same
            // point.
            var geometry = (Telerik.WinControls.UI.Diagrams.MissingTypes.PathGeometry)new Telerik.Windows.Diagrams.Core.DrawingService(null).CreateShapeGeometry(segments, new Telerik.Windows.Diagrams.Core.DrawingShapeInfo());

            var figure = System.Linq.Enumerable.Single(geometry.Figures);
            var line = (Telerik.WinControls.UI.Diagrams.MissingTypes.LineSegment)System.Linq.Enumerable.Single(figure.Segments);
            // The only line segment ends where the figure starts, so there is no stray line to
            // draw.
            Assert.Equal(figure.StartPoint, line.Point);
        }
    }
}
