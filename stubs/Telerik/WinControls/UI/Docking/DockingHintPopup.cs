// Part of the stand-in for the UI library: the see-through rectangle that shows where a drop would put the window.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class DockingHintPopup : Form
    {
        public DockingHintPopup()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Opacity = 0.5;
        }

        protected override bool ShowWithoutActivation => true;

        public Size DesiredSize
        {
            get { return Size; }
            set { Size = value; }
        }

        public void Initialize(DockingGuidesTemplate template)
        {
            BackColor = template.DockingHintBackColor;
        }

        public void SuspendUpdates()
        {
            SuspendLayout();
        }

        /// <summary>Takes the changes made meanwhile; with update the hint is shown with them.</summary>
        public void ResumeUpdates(bool update)
        {
            ResumeLayout(update);
            if (update && !Visible) Show();
        }

        public void ShowWindow(Point location)
        {
            Location = location;
            if (!Visible) Show();
        }
    }
}
