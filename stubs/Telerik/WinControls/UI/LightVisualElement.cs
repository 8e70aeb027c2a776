// Part of the stand-in for the UI library: the light element most items build on: fills its background, draws its border, image and text, and sizes itself to them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class LightVisualElement : UIItemBase, IFillElement, IBorderElement, IShapedElement, IPrimitiveElement, IImageElement
    {
        public static readonly RadProperty DrawFillProperty = RadProperty.Register("DrawFill", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty DrawBorderProperty = RadProperty.Register("DrawBorder", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty DrawTextProperty = RadProperty.Register("DrawText", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BackColor2Property = RadProperty.Register("BackColor2", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BackColor3Property = RadProperty.Register("BackColor3", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BackColor4Property = RadProperty.Register("BackColor4", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(LightVisualElement), new RadElementPropertyMetadata(GradientStyles.Solid, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty GradientAngleProperty = RadProperty.Register("GradientAngle", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(90f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty GradientPercentageProperty = RadProperty.Register("GradientPercentage", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(0.5f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty GradientPercentage2Property = RadProperty.Register("GradientPercentage2", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(0.666f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty NumberOfColorsProperty = RadProperty.Register("NumberOfColors", typeof(int), typeof(LightVisualElement), new RadElementPropertyMetadata(2, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderColorProperty = RadProperty.Register("BorderColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderColor2Property = RadProperty.Register("BorderColor2", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderColor3Property = RadProperty.Register("BorderColor3", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderColor4Property = RadProperty.Register("BorderColor4", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderInnerColorProperty = RadProperty.Register("BorderInnerColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderInnerColor2Property = RadProperty.Register("BorderInnerColor2", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderInnerColor3Property = RadProperty.Register("BorderInnerColor3", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderInnerColor4Property = RadProperty.Register("BorderInnerColor4", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderLeftColorProperty = RadProperty.Register("BorderLeftColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderTopColorProperty = RadProperty.Register("BorderTopColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderRightColorProperty = RadProperty.Register("BorderRightColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderBottomColorProperty = RadProperty.Register("BorderBottomColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(SystemColors.ControlDark, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderLeftShadowColorProperty = RadProperty.Register("BorderLeftShadowColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderTopShadowColorProperty = RadProperty.Register("BorderTopShadowColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderRightShadowColorProperty = RadProperty.Register("BorderRightShadowColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderBottomShadowColorProperty = RadProperty.Register("BorderBottomShadowColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderWidthProperty = RadProperty.Register("BorderWidth", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(1f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderLeftWidthProperty = RadProperty.Register("BorderLeftWidth", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(1f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderTopWidthProperty = RadProperty.Register("BorderTopWidth", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(1f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderRightWidthProperty = RadProperty.Register("BorderRightWidth", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(1f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderBottomWidthProperty = RadProperty.Register("BorderBottomWidth", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(1f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderBoxStyleProperty = RadProperty.Register("BorderBoxStyle", typeof(BorderBoxStyle), typeof(LightVisualElement), new RadElementPropertyMetadata(BorderBoxStyle.SingleBorder, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderGradientStyleProperty = RadProperty.Register("BorderGradientStyle", typeof(GradientStyles), typeof(LightVisualElement), new RadElementPropertyMetadata(GradientStyles.Solid, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderGradientAngleProperty = RadProperty.Register("BorderGradientAngle", typeof(float), typeof(LightVisualElement), new RadElementPropertyMetadata(270f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderDashStyleProperty = RadProperty.Register("BorderDashStyle", typeof(DashStyle), typeof(LightVisualElement), new RadElementPropertyMetadata(DashStyle.Solid, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderDashPatternProperty = RadProperty.Register("BorderDashPattern", typeof(float[]), typeof(LightVisualElement), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderDrawModeProperty = RadProperty.Register("BorderDrawMode", typeof(BorderDrawModes), typeof(LightVisualElement), new RadElementPropertyMetadata(BorderDrawModes.RightOverTop, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ShapeProperty = RadProperty.Register("Shape", typeof(ElementShape), typeof(LightVisualElement), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(LightVisualElement), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageIndexProperty = RadProperty.Register("ImageIndex", typeof(int), typeof(LightVisualElement), new RadElementPropertyMetadata(-1, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageKeyProperty = RadProperty.Register("ImageKey", typeof(string), typeof(LightVisualElement), new RadElementPropertyMetadata(string.Empty, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageLayoutProperty = RadProperty.Register("ImageLayout", typeof(ImageLayout), typeof(LightVisualElement), new RadElementPropertyMetadata(ImageLayout.None, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageAlignmentProperty = RadProperty.Register("ImageAlignment", typeof(ContentAlignment), typeof(LightVisualElement), new RadElementPropertyMetadata(ContentAlignment.MiddleLeft, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageOpacityProperty = RadProperty.Register("ImageOpacity", typeof(double), typeof(LightVisualElement), new RadElementPropertyMetadata(1.0, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BackgroundImageProperty = RadProperty.Register("BackgroundImage", typeof(Image), typeof(LightVisualElement), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BackgroundImageLayoutProperty = RadProperty.Register("BackgroundImageLayout", typeof(ImageLayout), typeof(LightVisualElement), new RadElementPropertyMetadata(ImageLayout.Tile, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty TextAlignmentProperty = RadProperty.Register("TextAlignment", typeof(ContentAlignment), typeof(LightVisualElement), new RadElementPropertyMetadata(ContentAlignment.MiddleLeft, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty TextImageRelationProperty = RadProperty.Register("TextImageRelation", typeof(TextImageRelation), typeof(LightVisualElement), new RadElementPropertyMetadata(TextImageRelation.Overlay, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty TextWrapProperty = RadProperty.Register("TextWrap", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty TextOrientationProperty = RadProperty.Register("TextOrientation", typeof(Orientation), typeof(LightVisualElement), new RadElementPropertyMetadata(Orientation.Horizontal, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty FlipTextProperty = RadProperty.Register("FlipText", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty AutoEllipsisProperty = RadProperty.Register("AutoEllipsis", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty UseMnemonicProperty = RadProperty.Register("UseMnemonic", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsDisplay));

        public virtual bool DrawFill
        {
            get { return (bool)this.GetValue(DrawFillProperty); }
            set { this.SetValue(DrawFillProperty, value); }
        }

        public virtual bool DrawBorder
        {
            get { return (bool)this.GetValue(DrawBorderProperty); }
            set { this.SetValue(DrawBorderProperty, value); }
        }

        public virtual bool DrawText
        {
            get { return (bool)this.GetValue(DrawTextProperty); }
            set { this.SetValue(DrawTextProperty, value); }
        }

        public virtual Color BackColor2
        {
            get { return (Color)this.GetValue(BackColor2Property); }
            set { this.SetValue(BackColor2Property, value); }
        }

        public virtual Color BackColor3
        {
            get { return (Color)this.GetValue(BackColor3Property); }
            set { this.SetValue(BackColor3Property, value); }
        }

        public virtual Color BackColor4
        {
            get { return (Color)this.GetValue(BackColor4Property); }
            set { this.SetValue(BackColor4Property, value); }
        }

        public virtual GradientStyles GradientStyle
        {
            get { return (GradientStyles)this.GetValue(GradientStyleProperty); }
            set { this.SetValue(GradientStyleProperty, value); }
        }

        public virtual float GradientAngle
        {
            get { return (float)this.GetValue(GradientAngleProperty); }
            set { this.SetValue(GradientAngleProperty, value); }
        }

        public virtual float GradientPercentage
        {
            get { return (float)this.GetValue(GradientPercentageProperty); }
            set { this.SetValue(GradientPercentageProperty, value); }
        }

        public virtual float GradientPercentage2
        {
            get { return (float)this.GetValue(GradientPercentage2Property); }
            set { this.SetValue(GradientPercentage2Property, value); }
        }

        public virtual int NumberOfColors
        {
            get { return (int)this.GetValue(NumberOfColorsProperty); }
            set { this.SetValue(NumberOfColorsProperty, value); }
        }

        public virtual Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        public virtual Color BorderColor2
        {
            get { return (Color)this.GetValue(BorderColor2Property); }
            set { this.SetValue(BorderColor2Property, value); }
        }

        public virtual Color BorderColor3
        {
            get { return (Color)this.GetValue(BorderColor3Property); }
            set { this.SetValue(BorderColor3Property, value); }
        }

        public virtual Color BorderColor4
        {
            get { return (Color)this.GetValue(BorderColor4Property); }
            set { this.SetValue(BorderColor4Property, value); }
        }

        public virtual Color BorderInnerColor
        {
            get { return (Color)this.GetValue(BorderInnerColorProperty); }
            set { this.SetValue(BorderInnerColorProperty, value); }
        }

        public virtual Color BorderInnerColor2
        {
            get { return (Color)this.GetValue(BorderInnerColor2Property); }
            set { this.SetValue(BorderInnerColor2Property, value); }
        }

        public virtual Color BorderInnerColor3
        {
            get { return (Color)this.GetValue(BorderInnerColor3Property); }
            set { this.SetValue(BorderInnerColor3Property, value); }
        }

        public virtual Color BorderInnerColor4
        {
            get { return (Color)this.GetValue(BorderInnerColor4Property); }
            set { this.SetValue(BorderInnerColor4Property, value); }
        }

        public virtual Color BorderLeftColor
        {
            get { return (Color)this.GetValue(BorderLeftColorProperty); }
            set { this.SetValue(BorderLeftColorProperty, value); }
        }

        public virtual Color BorderTopColor
        {
            get { return (Color)this.GetValue(BorderTopColorProperty); }
            set { this.SetValue(BorderTopColorProperty, value); }
        }

        public virtual Color BorderRightColor
        {
            get { return (Color)this.GetValue(BorderRightColorProperty); }
            set { this.SetValue(BorderRightColorProperty, value); }
        }

        public virtual Color BorderBottomColor
        {
            get { return (Color)this.GetValue(BorderBottomColorProperty); }
            set { this.SetValue(BorderBottomColorProperty, value); }
        }

        public virtual Color BorderLeftShadowColor
        {
            get { return (Color)this.GetValue(BorderLeftShadowColorProperty); }
            set { this.SetValue(BorderLeftShadowColorProperty, value); }
        }

        public virtual Color BorderTopShadowColor
        {
            get { return (Color)this.GetValue(BorderTopShadowColorProperty); }
            set { this.SetValue(BorderTopShadowColorProperty, value); }
        }

        public virtual Color BorderRightShadowColor
        {
            get { return (Color)this.GetValue(BorderRightShadowColorProperty); }
            set { this.SetValue(BorderRightShadowColorProperty, value); }
        }

        public virtual Color BorderBottomShadowColor
        {
            get { return (Color)this.GetValue(BorderBottomShadowColorProperty); }
            set { this.SetValue(BorderBottomShadowColorProperty, value); }
        }

        public virtual float BorderWidth
        {
            get { return (float)this.GetValue(BorderWidthProperty); }
            set { this.SetValue(BorderWidthProperty, value); }
        }

        public virtual float BorderLeftWidth
        {
            get { return (float)this.GetValue(BorderLeftWidthProperty); }
            set { this.SetValue(BorderLeftWidthProperty, value); }
        }

        public virtual float BorderTopWidth
        {
            get { return (float)this.GetValue(BorderTopWidthProperty); }
            set { this.SetValue(BorderTopWidthProperty, value); }
        }

        public virtual float BorderRightWidth
        {
            get { return (float)this.GetValue(BorderRightWidthProperty); }
            set { this.SetValue(BorderRightWidthProperty, value); }
        }

        public virtual float BorderBottomWidth
        {
            get { return (float)this.GetValue(BorderBottomWidthProperty); }
            set { this.SetValue(BorderBottomWidthProperty, value); }
        }

        public virtual BorderBoxStyle BorderBoxStyle
        {
            get { return (BorderBoxStyle)this.GetValue(BorderBoxStyleProperty); }
            set { this.SetValue(BorderBoxStyleProperty, value); }
        }

        public virtual GradientStyles BorderGradientStyle
        {
            get { return (GradientStyles)this.GetValue(BorderGradientStyleProperty); }
            set { this.SetValue(BorderGradientStyleProperty, value); }
        }

        public virtual float BorderGradientAngle
        {
            get { return (float)this.GetValue(BorderGradientAngleProperty); }
            set { this.SetValue(BorderGradientAngleProperty, value); }
        }

        public virtual DashStyle BorderDashStyle
        {
            get { return (DashStyle)this.GetValue(BorderDashStyleProperty); }
            set { this.SetValue(BorderDashStyleProperty, value); }
        }

        public virtual float[] BorderDashPattern
        {
            get { return (float[])this.GetValue(BorderDashPatternProperty); }
            set { this.SetValue(BorderDashPatternProperty, value); }
        }

        public virtual BorderDrawModes BorderDrawMode
        {
            get { return (BorderDrawModes)this.GetValue(BorderDrawModeProperty); }
            set { this.SetValue(BorderDrawModeProperty, value); }
        }

        public virtual ElementShape Shape
        {
            get { return (ElementShape)this.GetValue(ShapeProperty); }
            set { this.SetValue(ShapeProperty, value); }
        }

        public virtual Image Image
        {
            get { return (Image)this.GetValue(ImageProperty); }
            set { this.SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// ImageIndex and ImageKey are only stored in this stub: measuring and painting read just
        /// Image, so setting either changes nothing drawn. In the library, an element can also take
        /// its image from the control's image list by this index or key.
        /// </summary>
        public virtual int ImageIndex
        {
            get { return (int)this.GetValue(ImageIndexProperty); }
            set { this.SetValue(ImageIndexProperty, value); }
        }

        public virtual string ImageKey
        {
            get { return (string)this.GetValue(ImageKeyProperty); }
            set { this.SetValue(ImageKeyProperty, value); }
        }

        public virtual ImageLayout ImageLayout
        {
            get { return (ImageLayout)this.GetValue(ImageLayoutProperty); }
            set { this.SetValue(ImageLayoutProperty, value); }
        }

        public virtual ContentAlignment ImageAlignment
        {
            get { return (ContentAlignment)this.GetValue(ImageAlignmentProperty); }
            set { this.SetValue(ImageAlignmentProperty, value); }
        }

        public virtual double ImageOpacity
        {
            get { return (double)this.GetValue(ImageOpacityProperty); }
            set { this.SetValue(ImageOpacityProperty, value); }
        }

        public virtual Image BackgroundImage
        {
            get { return (Image)this.GetValue(BackgroundImageProperty); }
            set { this.SetValue(BackgroundImageProperty, value); }
        }

        public virtual ImageLayout BackgroundImageLayout
        {
            get { return (ImageLayout)this.GetValue(BackgroundImageLayoutProperty); }
            set { this.SetValue(BackgroundImageLayoutProperty, value); }
        }

        public virtual ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)this.GetValue(TextAlignmentProperty); }
            set { this.SetValue(TextAlignmentProperty, value); }
        }

        public virtual TextImageRelation TextImageRelation
        {
            get { return (TextImageRelation)this.GetValue(TextImageRelationProperty); }
            set { this.SetValue(TextImageRelationProperty, value); }
        }

        public virtual bool TextWrap
        {
            get { return (bool)this.GetValue(TextWrapProperty); }
            set { this.SetValue(TextWrapProperty, value); }
        }

        public virtual Orientation TextOrientation
        {
            get { return (Orientation)this.GetValue(TextOrientationProperty); }
            set { this.SetValue(TextOrientationProperty, value); }
        }

        public virtual bool FlipText
        {
            get { return (bool)this.GetValue(FlipTextProperty); }
            set { this.SetValue(FlipTextProperty, value); }
        }

        /// <summary>The element's text settings as the text painter takes them.</summary>
        public TextParams TextParams
        {
            get
            {
                TextParams p = new TextParams();
                p.text = this.Text;
                p.font = this.Font;
                p.foreColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                p.alignment = this.TextAlignment;
                p.textWrap = this.TextWrap;
                p.rightToLeft = this.RightToLeft;
                p.useMnemonic = this.UseMnemonic;
                p.autoEllipsis = this.AutoEllipsis;
                p.textOrientation = this.TextOrientation;
                p.flipText = this.FlipText;
                return p;
            }
        }

        public virtual bool AutoEllipsis
        {
            get { return (bool)this.GetValue(AutoEllipsisProperty); }
            set { this.SetValue(AutoEllipsisProperty, value); }
        }

        public virtual bool UseMnemonic
        {
            get { return (bool)this.GetValue(UseMnemonicProperty); }
            set { this.SetValue(UseMnemonicProperty, value); }
        }
        /// <summary>The width of the border sides that the layout leaves room for (none where no border is drawn).</summary>
        protected Padding GetBorderThickness()
        {
            if (!this.DrawBorder)
            {
                return Padding.Empty;
            }

            if (this.BorderBoxStyle == BorderBoxStyle.FourBorders)
            {
                return new Padding((int)Math.Ceiling(this.BorderLeftWidth), (int)Math.Ceiling(this.BorderTopWidth), (int)Math.Ceiling(this.BorderRightWidth), (int)Math.Ceiling(this.BorderBottomWidth));
            }

            return new Padding((int)Math.Ceiling(this.BorderWidth));
        }

        protected override RectangleF GetClientRectangle(SizeF finalSize)
        {
            Padding inset = this.Padding + this.BorderThickness + this.GetBorderThickness();
            return new RectangleF(inset.Left, inset.Top, Math.Max(0f, finalSize.Width - inset.Horizontal), Math.Max(0f, finalSize.Height - inset.Vertical));
        }

        /// <summary>The room for the image and text (as laid out by TextImageRelation), or for the largest child.</summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            Padding inset = this.Padding + this.BorderThickness + this.GetBorderThickness();
            SizeF available = new SizeF(Math.Max(0f, availableSize.Width - inset.Horizontal), Math.Max(0f, availableSize.Height - inset.Vertical));
            SizeF content = this.MeasureContent(available);
            foreach (RadElement child in this.Children)
            {
                child.Measure(available);
                content.Width = Math.Max(content.Width, child.DesiredSize.Width);
                content.Height = Math.Max(content.Height, child.DesiredSize.Height);
            }

            return new SizeF(content.Width + inset.Horizontal, content.Height + inset.Vertical);
        }

        protected virtual SizeF MeasureContent(SizeF available)
        {
            SizeF text = this.MeasureText(available);
            Image image = this.Image;
            SizeF imageSize = image != null ? (SizeF)image.Size : SizeF.Empty;
            switch (this.TextImageRelation)
            {
                case TextImageRelation.ImageBeforeText:
                case TextImageRelation.TextBeforeImage:
                    return new SizeF(text.Width + imageSize.Width, Math.Max(text.Height, imageSize.Height));
                case TextImageRelation.ImageAboveText:
                case TextImageRelation.TextAboveImage:
                    return new SizeF(Math.Max(text.Width, imageSize.Width), text.Height + imageSize.Height);
                default:
                    return new SizeF(Math.Max(text.Width, imageSize.Width), Math.Max(text.Height, imageSize.Height));
            }
        }

        protected SizeF MeasureText(SizeF available)
        {
            return this.DrawText ? new TextPrimitiveHtmlImpl().MeasureOverride(available, this.TextParams) : SizeF.Empty;
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            RectangleF bounds = new RectangleF(PointF.Empty, this.Size);
            if (this.DrawFill)
            {
                this.PaintFill(graphics, angle, scale);
            }

            if (this.BackgroundImage != null)
            {
                new ImagePrimitiveImpl(this).PaintImage(graphics, this.BackgroundImage, bounds, this.BackgroundImageLayout, ContentAlignment.TopLeft, 1f, false);
            }

            this.PaintContent(graphics);
            if (this.DrawBorder)
            {
                this.PaintBorder(graphics, angle, scale);
            }
        }

        protected virtual void PaintFill(IGraphics graphics, float angle, SizeF scale)
        {
            new FillPrimitiveImpl(this, this).PaintFill(graphics, angle, scale);
        }

        protected virtual void PaintBorder(IGraphics graphics, float angle, SizeF scale)
        {
            new BorderPrimitiveImpl(this, this).PaintBorder(graphics, angle, scale);
        }

        /// <summary>Paints the image and the text in the client rectangle.</summary>
        protected virtual void PaintContent(IGraphics graphics)
        {
            RectangleF client = this.GetClientRectangle(this.Size);
            Image image = this.Image;
            string text = this.DrawText ? this.Text : null;
            RectangleF imageRect = client;
            RectangleF textRect = client;
            if (image != null && !string.IsNullOrEmpty(text))
            {
                float w = image.Width;
                float h = image.Height;
                switch (this.TextImageRelation)
                {
                    case TextImageRelation.ImageBeforeText:
                        imageRect = new RectangleF(client.X, client.Y, w, client.Height);
                        textRect = new RectangleF(client.X + w, client.Y, Math.Max(0f, client.Width - w), client.Height);
                        break;
                    case TextImageRelation.TextBeforeImage:
                        imageRect = new RectangleF(client.Right - w, client.Y, w, client.Height);
                        textRect = new RectangleF(client.X, client.Y, Math.Max(0f, client.Width - w), client.Height);
                        break;
                    case TextImageRelation.ImageAboveText:
                        imageRect = new RectangleF(client.X, client.Y, client.Width, h);
                        textRect = new RectangleF(client.X, client.Y + h, client.Width, Math.Max(0f, client.Height - h));
                        break;
                    case TextImageRelation.TextAboveImage:
                        imageRect = new RectangleF(client.X, client.Bottom - h, client.Width, h);
                        textRect = new RectangleF(client.X, client.Y, client.Width, Math.Max(0f, client.Height - h));
                        break;
                }
            }

            if (image != null)
            {
                new ImagePrimitiveImpl(this).PaintImage(graphics, image, imageRect, this.ImageLayout, this.ImageAlignment, (float)this.ImageOpacity, false);
            }

            if (!string.IsNullOrEmpty(text))
            {
                this.PaintText(graphics, text, textRect);
            }
        }

        protected virtual void PaintText(IGraphics graphics, string text, RectangleF rectangle)
        {
            TextParams p = this.TextParams;
            p.text = text;
            p.paintingRectangle = rectangle;
            new TextPrimitiveHtmlImpl().PaintPrimitive(graphics, 0f, new SizeF(1f, 1f), p);
        }

        public virtual ElementShape GetCurrentShape()
        {
            return this.Shape;
        }

        #region Painter interfaces

        Color IBorderElement.ForeColor
        {
            get { return this.BorderColor; }
        }

        Color IBorderElement.ForeColor2
        {
            get { return this.BorderColor2; }
        }

        Color IBorderElement.ForeColor3
        {
            get { return this.BorderColor3; }
        }

        Color IBorderElement.ForeColor4
        {
            get { return this.BorderColor4; }
        }

        Color IBorderElement.InnerColor
        {
            get { return this.BorderInnerColor; }
        }

        Color IBorderElement.InnerColor2
        {
            get { return this.BorderInnerColor2; }
        }

        Color IBorderElement.InnerColor3
        {
            get { return this.BorderInnerColor3; }
        }

        Color IBorderElement.InnerColor4
        {
            get { return this.BorderInnerColor4; }
        }

        BorderBoxStyle IBorderElement.BoxStyle
        {
            get { return this.BorderBoxStyle; }
        }

        GradientStyles IBorderElement.GradientStyle
        {
            get { return this.BorderGradientStyle; }
        }

        float IBorderElement.GradientAngle
        {
            get { return this.BorderGradientAngle; }
        }

        Color IBoxStyle.LeftColor
        {
            get { return this.BorderLeftColor; }
        }

        Color IBoxStyle.LeftShadowColor
        {
            get { return this.BorderLeftShadowColor; }
        }

        Color IBoxStyle.TopColor
        {
            get { return this.BorderTopColor; }
        }

        Color IBoxStyle.TopShadowColor
        {
            get { return this.BorderTopShadowColor; }
        }

        Color IBoxStyle.RightColor
        {
            get { return this.BorderRightColor; }
        }

        Color IBoxStyle.RightShadowColor
        {
            get { return this.BorderRightShadowColor; }
        }

        Color IBoxStyle.BottomColor
        {
            get { return this.BorderBottomColor; }
        }

        Color IBoxStyle.BottomShadowColor
        {
            get { return this.BorderBottomShadowColor; }
        }

        float IBoxElement.Width
        {
            get { return this.BorderWidth; }
        }

        float IBoxElement.LeftWidth
        {
            get { return this.BorderLeftWidth; }
        }

        float IBoxElement.TopWidth
        {
            get { return this.BorderTopWidth; }
        }

        float IBoxElement.RightWidth
        {
            get { return this.BorderRightWidth; }
        }

        float IBoxElement.BottomWidth
        {
            get { return this.BorderBottomWidth; }
        }

        SizeF IBoxElement.Offset
        {
            get { return this.BorderBoxStyle == BorderBoxStyle.SingleBorder ? new SizeF(this.BorderWidth, this.BorderWidth) : new SizeF(this.BorderLeftWidth, this.BorderTopWidth); }
        }

        SizeF IBoxElement.BorderSize
        {
            get { return new SizeF(((IBoxElement)this).HorizontalWidth, ((IBoxElement)this).VerticalWidth); }
        }

        float IBoxElement.HorizontalWidth
        {
            get { return this.BorderBoxStyle == BorderBoxStyle.SingleBorder ? 2 * this.BorderWidth : this.BorderLeftWidth + this.BorderRightWidth; }
        }

        float IBoxElement.VerticalWidth
        {
            get { return this.BorderBoxStyle == BorderBoxStyle.SingleBorder ? 2 * this.BorderWidth : this.BorderTopWidth + this.BorderBottomWidth; }
        }

        #endregion
    }
}
