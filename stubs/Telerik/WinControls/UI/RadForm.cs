// Part of the stand-in for the UI library: a form that raises Initialized when the designer ends
// its initialisation.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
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

        // On Windows a modal form that hides ends its dialog and gives back the windows the dialog
        // disabled. Mono gives them back only when the form closes (Form.OnFormClosed): a modal form
        // that hides does here what that does, so that its owner is usable again.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible || !Modal)
                return;
            var flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            if (typeof(Form).GetField("disabled_by_showdialog", flags)?.GetValue(this) is ArrayList disabled)
            {
                foreach (Form form in disabled)
                    form.Enabled = true;
                disabled.Clear();
            }
            (typeof(Form).GetField("modal_dialogs", flags)?.GetValue(null) as ArrayList)?.Remove(this);
        }

        protected internal virtual void OnThemeNameChanged(ThemeNameChangedEventArgs e) { }
    }
}
