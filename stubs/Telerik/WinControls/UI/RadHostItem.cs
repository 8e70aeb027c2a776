// Part of the stand-in for the UI library's PDF viewer: an element that shows a Windows Forms control in its place.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    // The control is put on the element tree's control and kept over the element's bounds.
    public class RadHostItem : RadItem
    {
        public RadHostItem(Control hostedControl)
        {
            this.HostedControl = hostedControl;
        }

        public Control HostedControl { get; private set; }

        public bool RouteMessages { get; set; }

        /// <summary>The control takes the room it is given (its own size where the room has no bound).</summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            base.MeasureOverride(availableSize);
            return new SizeF(
                float.IsInfinity(availableSize.Width) ? this.HostedControl.Width : availableSize.Width,
                float.IsInfinity(availableSize.Height) ? this.HostedControl.Height : availableSize.Height);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF size = base.ArrangeOverride(finalSize);
            this.PlaceControl();
            return size;
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == VisibilityProperty)
            {
                this.PlaceControl();
            }
        }

        private void PlaceControl()
        {
            Control host = this.ElementTree == null ? null : this.ElementTree.Control;
            if (host == null)
            {
                return;
            }

            if (this.HostedControl.Parent != host)
            {
                host.Controls.Add(this.HostedControl);
            }

            this.HostedControl.Bounds = this.ControlBoundingRectangle;
            this.HostedControl.Visible = this.Visibility == ElementVisibility.Visible && this.Size.Width > 0;
        }
    }
}
