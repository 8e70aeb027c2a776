// Part of the stand-in for the UI library: a radio button whose state is a ToggleState; every
// change (on or off) raises ToggleStateChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        // As in the library, the button sizes itself to its text.
        public RadRadioButton()
        {
            AutoSize = true;
        }

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public bool IsChecked => Checked;

        public event EventHandler CheckStateChanged
        {
            add { CheckedChanged += value; }
            remove { CheckedChanged -= value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
