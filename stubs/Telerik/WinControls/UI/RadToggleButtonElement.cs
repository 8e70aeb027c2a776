// Part of the stand-in for the UI library: a button element that stays pressed (on) or released (off); a click turns it over.
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState toggleState = ToggleState.Off;

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get
            {
                return this.toggleState;
            }

            set
            {
                if (this.toggleState != value)
                {
                    this.toggleState = value;
                    this.OnToggleStateChanged(new StateChangedEventArgs(value));
                }
            }
        }

        public bool IsChecked
        {
            get { return this.toggleState == ToggleState.On; }
            set { this.ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        protected virtual void OnToggleStateChanged(StateChangedEventArgs e)
        {
            if (this.ToggleStateChanged != null)
            {
                this.ToggleStateChanged(this, e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            this.IsChecked = !this.IsChecked;
            base.OnClick(e);
        }
    }
}
