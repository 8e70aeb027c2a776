// Part of the stand-in for the UI library's diagram: the base of the diagram's elements: paints itself through a painting context and raises a left button down event.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI.Diagrams
{
    public class UIElement : LightVisualElement
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;

        /// <summary>Whether the element paints itself.</summary>
        public bool ShouldPaint { get; set; }

        /// <summary>Whether the element turns about its centre.</summary>
        public bool UseCenteredAngleTransform { get; set; }

        public Transform RenderTransform
        {
            get { return (Transform)this.GetValue(FrameworkElement.RenderTransformProperty); }
            set { this.SetValue(FrameworkElement.RenderTransformProperty, value); }
        }

        /// <summary>The elements of the given type under this one, at any depth.</summary>
        public System.Collections.Generic.IEnumerable<RadElement> GetChildrenByType(Type type)
        {
            foreach (RadElement child in this.Children)
            {
                if (type.IsInstanceOfType(child))
                {
                    yield return child;
                }

                var uiChild = child as UIElement;
                if (uiChild != null)
                {
                    foreach (RadElement descendant in uiChild.GetChildrenByType(type))
                    {
                        yield return descendant;
                    }
                }
            }
        }

        public void Paint(IPaintingContext context)
        {
            if (this.ShouldPaint && this.CanPaint(context))
            {
                this.PaintCore(context);
            }
        }

        protected virtual bool CanPaint(IPaintingContext context)
        {
            return this.Visibility == ElementVisibility.Visible;
        }

        protected virtual void PaintCore(IPaintingContext context)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && this.MouseLeftButtonDown != null)
            {
                this.MouseLeftButtonDown(this, new MouseButtonEventArgs(e));
            }
        }
    }
}
