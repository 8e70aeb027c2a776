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
                    var changing = new StateChangingEventArgs(this.toggleState, value, false);
                    this.ToggleStateChanging?.Invoke(this, changing);
                    if (changing.Cancel)
                    {
                        return;
                    }

                    this.toggleState = value;
                    this.OnToggleStateChanged(new StateChangedEventArgs(value));
                }
            }
        }

        /// <summary>Raised before the state changes; a handler may cancel the change.</summary>
        public event StateChangingEventHandler ToggleStateChanging;

        /// <summary>The state as a Windows Forms check state.</summary>
        public System.Windows.Forms.CheckState CheckState
        {
            get { return ToggleStateConversion.ToCheckState(this.ToggleState); }
            set { this.ToggleState = ToggleStateConversion.FromCheckState(value); }
        }

        /// <summary>A read-only button is not turned over by a click.</summary>
        public bool ReadOnly { get; set; }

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
            if (!this.ReadOnly)
            {
                this.IsChecked = !this.IsChecked;
            }

            base.OnClick(e);
        }
    }
}
