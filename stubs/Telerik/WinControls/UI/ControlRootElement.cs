// Part of the stand-in for the UI library: the root element of a control built on a Windows Forms
// control; its minimum and maximum size bound the control's.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    internal class ControlRootElement : RootRadElement
    {
        private readonly Control control;

        internal ControlRootElement(Control control, params RadElement[] children)
        {
            this.control = control;
            Children.AddRange(children);
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == MinSizeProperty) control.MinimumSize = MinSize;
            else if (e.Property == MaxSizeProperty) control.MaximumSize = MaxSize;
        }
    }
}
