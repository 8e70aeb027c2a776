using System.Drawing.Drawing2D;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.MissingTypes;
using Telerik.WinControls.Elements;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a shape in a diagram.
    /// </summary>
    public class RadDiagramTextShape : RadDiagramShape, ITextShape, ISupportMouseOver
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDiagramTextShape"/> class.
        /// </summary>
        public RadDiagramTextShape()
        {

        }

        #endregion

        public void ResetTheme()
        {
        }

        /// <summary>
        /// This re-implements the interface so it returns the same IsMouseOver as the base shape.
        /// </summary>
        bool ISupportMouseOver.IsMouseOver
        {
            get { return this.IsMouseOver; }
        }

    }

}
