// Part of the stand-in for the UI library's PDF viewer: a track bar control.
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadTrackBar : TrackBar
    {
        private RootRadElement root;

        // Child 0 is the track bar's element (thumb, then body).
        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, new RadTrackBarElement()));

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public new TickStyles TickStyle
        {
            get { return base.TickStyle == System.Windows.Forms.TickStyle.None ? TickStyles.None : TickStyles.Both; }
            set { base.TickStyle = value == TickStyles.None ? System.Windows.Forms.TickStyle.None : System.Windows.Forms.TickStyle.Both; }
        }

        public string ThemeName { get; set; }

        public new float Value
        {
            get { return base.Value; }
            set { base.Value = (int)System.Math.Round(value); }
        }

        public new float Maximum
        {
            get { return base.Maximum; }
            set { base.Maximum = (int)System.Math.Round(value); }
        }
    }
}
