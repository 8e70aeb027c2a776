// Part of the stand-in for the UI library: a form that raises Initialized when the designer ends
// its initialisation.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        // As in the library, a form may take a transparent back color (its own background is then drawn).
        public RadForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler Initialized;

        public string ThemeName { get; set; }

        public virtual void BeginInit() { }

        public virtual void EndInit()
        {
            Initialized?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnThemeChanged() { }

        protected internal virtual void OnThemeNameChanged(ThemeNameChangedEventArgs e) { }
    }
}
