/*
 * Draws funnel series labels with the base label drawing, returning early when the series hides
 * labels and drawing each connecting line with anti-aliasing.
 */
namespace Telerik.WinControls.UI
{
    using System.Drawing.Drawing2D;

    public class FunnelLabelElementDrawPart : LabelElementDrawPart
    {
        public FunnelLabelElementDrawPart(FunnelSeries element, IChartRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            if (!this.Element.ShowLabels)
            {
                return;
            }
            base.Draw();
        }

        protected override void DrawConnectingLine(Telerik.WinControls.Paint.RadGdiGraphics graphics, LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            // Smoothing is switched only around the base line drawing and restored afterwards, so
            // later painting keeps the earlier mode.
            graphics.ChangeSmoothingMode(SmoothingMode.AntiAlias);
            base.DrawConnectingLine(graphics, label, point, isSmartLabel);
            graphics.RestoreSmoothingMode();
        }
    }
}
