// Part of the stand-in for the UI library (used by the diagram's settings pane): a button that stays pressed or released; ToggleStateChanging may cancel a change, ToggleStateChanged follows it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        private RootRadElement root;

        public RadToggleButton()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            ButtonElement = new RadToggleButtonElement();
        }

        public event StateChangingEventHandler ToggleStateChanging;

        public event StateChangedEventHandler ToggleStateChanged;

        public RadToggleButtonElement ButtonElement { get; }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, ButtonElement));

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public ToggleState ToggleState
        {
            // Setting the CheckState inherited from CheckBox changes the state without raising
            // ToggleStateChanging, though ToggleStateChanged still follows. In Telerik, CheckState
            // goes through the same cancellable path as ToggleState.
            get { return ToggleStateConversion.FromCheckState(CheckState); }
            set
            {
                ToggleState old = ToggleState;
                if (old == value)
                {
                    return;
                }

                var args = new StateChangingEventArgs(old, value, false);
                ToggleStateChanging?.Invoke(this, args);
                if (!args.Cancel)
                {
                    CheckState = ToggleStateConversion.ToCheckState(value);
                }
            }
        }

        public bool IsChecked
        {
            get { return ToggleState == ToggleState.On; }
            set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        protected override void OnClick(EventArgs e)
        {
            IsChecked = !IsChecked;
            base.OnClick(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ButtonElement.ToggleState = ToggleState;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
