// Part of the stand-in for the UI library (used by the diagram's toolbox): a property grid, the Windows Forms one.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPropertyGrid : PropertyGrid, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        /// <summary>Typing jumps to a property by its name (the Windows Forms grid does that anyway).</summary>
        public bool KeyboardSearchEnabled { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
