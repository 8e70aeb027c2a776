// Part of the stand-in for the UI library: a check box element; inside a RadCheckBox its text, tool
// tip and state are the control's.
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadCheckBoxElement : RadButtonElement
    {
        public static readonly RadProperty ToggleStateProperty = RadProperty.Register("ToggleState", typeof(ToggleState), typeof(RadCheckBoxElement), new RadElementPropertyMetadata(ToggleState.Off, ElementPropertyOptions.AffectsDisplay));

        private ToolTip toolTip;

        internal RadCheckBox Owner { get; set; }

        public ToggleState ToggleState
        {
            get { return (ToggleState)GetValue(ToggleStateProperty); }
            set { SetValue(ToggleStateProperty, value); }
        }

        public bool Checked
        {
            get { return ToggleState == ToggleState.On; }
            set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public bool ReadOnly { get; set; }

        public bool IsChecked
        {
            get { return Checked; }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (Owner == null) return;
            if (e.Property == TextProperty) Owner.Text = Text;
            else if (e.Property == ToggleStateProperty) Owner.ToggleState = ToggleState;
            else if (e.Property == ToolTipTextProperty) (toolTip ?? (toolTip = new ToolTip())).SetToolTip(Owner, ToolTipText);
        }
    }
}
