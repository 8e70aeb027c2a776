// Part of the stand-in for the UI library: an on/off switch showing OnText or OffText.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadToggleSwitch : CheckBox, ISupportInitialize
    {
        private string onText = "ON";
        private string offText = "OFF";

        public RadToggleSwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Text = offText;
        }

        /// <summary>
        /// Only ValueChanged is raised here. Telerik's switch also raises a cancellable
        /// ValueChanging before the value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return onText; }
            set { onText = value; Text = Checked ? onText : offText; }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; Text = Checked ? onText : offText; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            Text = Checked ? onText : offText;
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
