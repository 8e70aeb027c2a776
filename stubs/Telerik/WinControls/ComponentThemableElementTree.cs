// Part of the stand-in for the UI library: the element tree of a control: owns the root element, lays it out to the control's size and tracks focus and mouse capture.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class ComponentThemableElementTree
    {
        private RootRadElement rootElement;
        private RadElement focusedElement;
        private bool layoutRequested;

        public ComponentThemableElementTree(Control control)
        {
            this.Control = control;
            this.RootElement = new RootRadElement();
        }

        public Control Control { get; private set; }

        public RootRadElement RootElement
        {
            get
            {
                return this.rootElement;
            }

            set
            {
                if (this.rootElement != null)
                {
                    this.rootElement.ElementTree = null;
                }

                this.rootElement = value;
                if (value != null)
                {
                    value.ElementTree = this;
                    value.Load();
                }
            }
        }

        public string ThemeName { get; set; }

        /// <summary>Grows each time the tree's theme changes, so styled values from an older theme can be told apart.</summary>
        public int StyleVersion { get; private set; }

        /// <summary>Applies the element's own style (themes have no settings of their own here).</summary>
        /// <summary>Whether values the theme does not set fall back to the control's own defaults.</summary>
        public bool FallbackToControlDefault { get; set; }

        public void ApplyThemeToElement(RadObject element)
        {
            this.ApplyThemeToElement(element, true);
        }

        public void ApplyThemeToElement(RadObject element, bool recursive)
        {
            RadElement radElement = element as RadElement;
            if (radElement == null)
            {
                return;
            }

            if (radElement.Style != null)
            {
                radElement.Style.Apply(radElement, false);
            }

            if (recursive)
            {
                foreach (RadElement child in radElement.Children)
                {
                    this.ApplyThemeToElement(child, true);
                }
            }
        }

        public RadElement CapturedElement { get; set; }

        internal void OnThemeChanged()
        {
            this.StyleVersion++;
            this.ApplyThemeToElement(this.rootElement, true);
        }

        public RadElement FocusedElement
        {
            get { return this.focusedElement; }
        }

        public bool IsLayoutRequested
        {
            get { return this.layoutRequested; }
        }

        /// <summary>The deepest element under the point (control coordinates) that takes mouse input.</summary>
        public RadElement GetElementAtPoint(Point point)
        {
            return this.rootElement != null ? this.rootElement.ElementFromPoint(point) : null;
        }

        // The element at the point, or its nearest ancestor of the type.
        public T GetElementAtPoint<T>(Point point) where T : RadElement
        {
            RadElement element = this.GetElementAtPoint(point);
            while (element != null && !(element is T))
            {
                element = element.Parent;
            }

            return (T)element;
        }

        public void SetFocusedElement(RadElement element)
        {
            if (this.focusedElement == element)
            {
                return;
            }

            RadElement old = this.focusedElement;
            this.focusedElement = element;
            if (old != null)
            {
                old.SetFocused(false);
            }

            if (element != null)
            {
                element.SetFocused(true);
            }
        }

        /// <summary>Measures and arranges the root to the control's client area.</summary>
        public void PerformLayout()
        {
            this.layoutRequested = false;
            if (this.rootElement == null || this.Control == null)
            {
                return;
            }

            Size size = this.Control.ClientSize;
            this.rootElement.Measure(size);
            this.rootElement.Arrange(new RectangleF(PointF.Empty, size));
        }

        internal void RequestLayout()
        {
            if (this.layoutRequested || this.Control == null)
            {
                return;
            }

            this.layoutRequested = true;
            this.Control.Invalidate();
        }
    }
}
