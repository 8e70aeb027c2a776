// Part of the stand-in for the UI library: a label that sizes itself to its text.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadLabel : Label, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        public RadLabel()
        {
            AutoSize = true;
        }

        public bool TextWrap { get; set; } = true;

        public string ThemeName { get; set; }

        public System.Drawing.ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public bool AutoScroll { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
