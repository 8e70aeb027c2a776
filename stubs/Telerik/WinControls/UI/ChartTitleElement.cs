// Part of the stand-in for the UI library's chart engine.
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>The title of a chart: text, across or turned, and how it is laid out.</summary>
    public class ChartTitleElement : LightVisualElement
    {
        public Orientation TextOrientation { get; set; } = Orientation.Horizontal;

        public bool FlipText { get; set; }

        public TextParams TextParams
        {
            get
            {
                TextParams parameters = new TextParams();
                parameters.text = this.Text;
                parameters.font = this.Font;
                parameters.foreColor = this.ForeColor;
                parameters.textAlignment = this.TextAlignment;
                parameters.textOrientation = this.TextOrientation;
                parameters.flipText = this.FlipText;
                parameters.paintingRectangle = new System.Drawing.RectangleF(System.Drawing.PointF.Empty, this.Size);
                return parameters;
            }
        }
    }
}
