// Part of the stand-in for the UI library: a clickable element with text and image, drawn with its own fill and border.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadButtonElement : LightVisualElement
    {
        public RadButtonElement()
        {
        }

        public RadButtonElement(string text)
        {
            this.Text = text;
        }

        public FillPrimitive ButtonFillElement { get; private set; }

        public BorderPrimitive BorderElement { get; private set; }

        // The image part the library builds a button of; this button draws its image itself, so it only carries settings.
        public ImagePrimitive ImagePrimitive { get; } = new ImagePrimitive();

        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;

        public bool ShowBorder
        {
            get { return this.DrawBorder; }
            set { this.DrawBorder = value; }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.ButtonFillElement = new FillPrimitive();
            this.BorderElement = new BorderPrimitive();
        }

        // The fill shows while its fill part is visible (a collapsed fill part leaves the button clear).
        protected override void PaintFill(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            if (this.ButtonFillElement == null || this.ButtonFillElement.Visibility == ElementVisibility.Visible)
            {
                base.PaintFill(graphics, angle, scale);
            }
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ShouldHandleMouseInput = true;
            this.DrawFill = true;
            this.DrawBorder = true;
            this.BackColor = SystemColors.Control;
            this.BorderColor = SystemColors.ControlDark;
            this.GradientStyle = GradientStyles.Solid;
            this.Padding = new Padding(2);
        }
    }
}
