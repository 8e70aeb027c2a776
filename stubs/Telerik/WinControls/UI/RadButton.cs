// Part of the stand-in for the UI library: a push button.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadButton : Button, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;

        public string ThemeName { get; set; }

        // The library's button element; this button is a Windows Forms button, so the element only carries settings.
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
