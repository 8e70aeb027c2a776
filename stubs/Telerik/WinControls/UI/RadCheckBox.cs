// Part of the stand-in for the UI library: a check box whose state is a ToggleState; every change
// raises ToggleStateChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private RootRadElement root;

        // As in the library, the check box sizes itself to its text.
        public RadCheckBox()
        {
            AutoSize = true;
            CheckBoxElement = new RadCheckBoxElement { Owner = this };
        }

        public event StateChangedEventHandler ToggleStateChanged;

        public RadCheckBoxElement CheckBoxElement { get; }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, CheckBoxElement));

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public ToggleState ToggleState
        {
            get { return ToggleStateConversion.FromCheckState(CheckState); }
            set { CheckState = ToggleStateConversion.ToCheckState(value); }
        }

        public bool IsChecked => Checked;

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            CheckBoxElement.ToggleState = ToggleState;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
