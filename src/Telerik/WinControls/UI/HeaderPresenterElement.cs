/*
 * Lays out a header in which a label fills the width not taken by the toggle button. The header
 * does not stretch vertically. Its height is the larger of the label's and the button's desired
 * heights. These overrides size and place only the label.
 */
using System;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class HeaderPresenterElement : LightVisualElement
    {
        RadToggleButtonElement toggleCollapseButton;
        RadLabelElement label;
        public HeaderPresenterElement(RadToggleButtonElement toggleCollapseButton, RadLabelElement label)
        {
            this.StretchVertically = false;
            this.label = label;
            this.toggleCollapseButton = toggleCollapseButton;
            this.Children.Add(this.label);
            this.Children.Add(this.toggleCollapseButton);
        }

        protected override System.Drawing.SizeF MeasureOverride(System.Drawing.SizeF availableSize)
        {
            base.MeasureOverride(availableSize);

            // For example, an available width of 200 and a button 24 wide give the label a width
            // of 175. The height is the label's desired height from before this measure.
            SizeF labelSize = new SizeF(availableSize.Width - this.toggleCollapseButton.DesiredSize.Width - 1, this.label.DesiredSize.Height);
            this.label.Measure(labelSize);

            return new SizeF(availableSize.Width, Math.Max(labelSize.Height, this.toggleCollapseButton.DesiredSize.Height));
        }

        protected override System.Drawing.SizeF ArrangeOverride(System.Drawing.SizeF finalSize)
        {
            base.ArrangeOverride(finalSize);

            RectangleF labelRect = new RectangleF(0, 0, finalSize.Width - this.toggleCollapseButton.DesiredSize.Width - 1, this.label.DesiredSize.Height);
            this.label.Arrange(labelRect);

            return finalSize;
        }
    }
}
