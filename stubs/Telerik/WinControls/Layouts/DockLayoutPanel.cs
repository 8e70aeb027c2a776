// Part of the stand-in for the UI library: a layout panel that docks each child to a side and lets the last one fill the rest.
using System;
using System.Drawing;

namespace Telerik.WinControls.Layouts
{
    public class DockLayoutPanel : LayoutPanel
    {
        public static readonly RadProperty DockProperty = RadProperty.RegisterAttached("Dock", typeof(Dock), typeof(DockLayoutPanel), new RadElementPropertyMetadata(Dock.Left, ElementPropertyOptions.AffectsParentMeasure));
        public static readonly RadProperty LastChildFillProperty = RadProperty.Register("LastChildFill", typeof(bool), typeof(DockLayoutPanel), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsArrange));

        public bool LastChildFill
        {
            get { return (bool)this.GetValue(LastChildFillProperty); }
            set { this.SetValue(LastChildFillProperty, value); }
        }

        public static Dock GetDock(RadElement element)
        {
            return (Dock)element.GetValue(DockProperty);
        }

        public static void SetDock(RadElement element, Dock dock)
        {
            element.SetValue(DockProperty, dock);
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            float usedWidth = 0f;
            float usedHeight = 0f;
            float maxWidth = 0f;
            float maxHeight = 0f;
            foreach (RadElement child in this.Children)
            {
                child.Measure(new SizeF(Math.Max(0f, availableSize.Width - usedWidth), Math.Max(0f, availableSize.Height - usedHeight)));
                SizeF desired = child.DesiredSize;
                Dock dock = GetDock(child);
                if (dock == Dock.Left || dock == Dock.Right)
                {
                    maxHeight = Math.Max(maxHeight, usedHeight + desired.Height);
                    usedWidth += desired.Width;
                }
                else
                {
                    maxWidth = Math.Max(maxWidth, usedWidth + desired.Width);
                    usedHeight += desired.Height;
                }
            }

            return new SizeF(Math.Max(maxWidth, usedWidth), Math.Max(maxHeight, usedHeight));
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            float left = 0f;
            float top = 0f;
            float right = finalSize.Width;
            float bottom = finalSize.Height;
            int last = this.LastChildFill ? this.Children.Count - 1 : -1;
            for (int i = 0; i < this.Children.Count; i++)
            {
                RadElement child = this.Children[i];
                SizeF desired = child.DesiredSize;
                RectangleF slot = new RectangleF(left, top, Math.Max(0f, right - left), Math.Max(0f, bottom - top));
                if (i != last)
                {
                    switch (GetDock(child))
                    {
                        case Dock.Left:
                            slot.Width = Math.Min(desired.Width, slot.Width);
                            left += slot.Width;
                            break;
                        case Dock.Right:
                            slot.X = Math.Max(left, right - desired.Width);
                            slot.Width = right - slot.X;
                            right = slot.X;
                            break;
                        case Dock.Top:
                            slot.Height = Math.Min(desired.Height, slot.Height);
                            top += slot.Height;
                            break;
                        default:
                            slot.Y = Math.Max(top, bottom - desired.Height);
                            slot.Height = bottom - slot.Y;
                            bottom = slot.Y;
                            break;
                    }
                }

                child.Arrange(slot);
            }

            return finalSize;
        }
    }
}
