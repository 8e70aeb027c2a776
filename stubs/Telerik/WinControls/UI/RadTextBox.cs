// Part of the stand-in for the UI library: a text box with a hint text for when it is empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTextBox : TextBox, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        public string NullText { get; set; }

        public string ThemeName { get; set; }

        public bool ShowNullText { get; set; }

        public bool AutoScroll { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
