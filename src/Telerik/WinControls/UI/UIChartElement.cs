/*
 * Provides the abstract base for chart visuals that present chart model elements and also act as
 * themable, stylable nodes. Appearance values such as fonts, fills, borders, padding and shape
 * live in registered RadProperty slots. Their getters go through an overridden GetValue, which
 * drops stale style values and lets a higher-ranked value set on an ancestor win over this
 * element's own style or default value. An element joins a tree through Attach and OnAttached,
 * which link the model element back to it and set the parent. The ChartView is then found by
 * walking up the parents and is used by Refresh and Invalidate. Visual-state strings built from
 * the theme role and mouse flags drive the style sheet, while DPI scaling is applied on read to
 * fonts, border widths and padding, with scaled fonts cached per factor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Layouts;
using System.Collections;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.StateManagers;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Implements the presenter interface alongside the fill, border, box and shape interfaces, so
    /// painting code can read appearance through those interfaces; the explicit members near the
    /// end map them onto the Border* and related properties.
    /// </summary>
    public abstract class UIChartElement : RadObject, IChartElementPresenter, IStylableElement, IStylableNode, IFillElement, IBorderElement, IBoxStyle, IBoxElement, IShapedElement
    {
        /// <summary>
        /// Each static field below registers one styleable value with UIChartElement as owner and
        /// the given default; the instance properties read and write them through GetValue and
        /// SetValue, so themes, style sheets and ancestors can supply values as well.
        /// </summary>
        public static RadProperty IsVisibleProperty = RadProperty.Register(
            "IsVisible", typeof(bool), typeof(UIChartElement), new RadPropertyMetadata(true));

        public static RadProperty ClassProperty = RadProperty.Register(
            "Class", typeof(string), typeof(UIChartElement), new RadPropertyMetadata(string.Empty));

        /// <summary>
        /// Holds the state string the style sheet matches against; the constructor seeds it with
        /// the runtime type name, BuildVisualState rewrites it, and every change re-applies the
        /// style in OnPropertyChanged.
        /// </summary>
        public static RadProperty VisualStateProperty = RadProperty.Register(
            "VisualState", typeof(string), typeof(UIChartElement), new RadPropertyMetadata(string.Empty));

        /// <summary>
        /// Read by BuildVisualState; when both this and IsMouseOver are true, the mouse-down suffix
        /// is the one used.
        /// </summary>
        public static RadProperty IsMouseDownProperty = RadProperty.Register(
            "IsMouseDown", typeof(bool), typeof(UIChartElement), new RadPropertyMetadata(
            false));

        public static RadProperty IsMouseOverProperty = RadProperty.Register(
            "IsMouseOver", typeof(bool), typeof(UIChartElement), new RadPropertyMetadata(
            false));

        /// <summary>
        /// This default Font is created once when the type initializes and serves as the default
        /// for every element without another value; GetScaledFont builds scaled copies from it
        /// instead of changing it.
        /// </summary>
        public static RadProperty FontProperty = RadProperty.Register(
        "Font", typeof(Font), typeof(UIChartElement), new RadPropertyMetadata(
        new Font(SystemFonts.DefaultFont, FontStyle.Regular)));

        /// <summary>
        /// The string None, like an empty string, means no custom font: OnPropertyChanged then
        /// removes the Font default override instead of resolving a family.
        /// </summary>
        public static RadProperty CustomFontProperty = RadProperty.Register(
        "CustomFont", typeof(string), typeof(UIChartElement), new RadPropertyMetadata("None"));

        /// <summary>
        /// Together with CustomFont and CustomFontStyle, this size builds the Font default override
        /// when a custom family resolves.
        /// </summary>
        public static RadProperty CustomFontSizeProperty = RadProperty.Register(
       "CustomFontSize", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
       12f));

        public static RadProperty CustomFontStyleProperty = RadProperty.Register(
       "CustomFontStyle", typeof(FontStyle), typeof(UIChartElement), new RadPropertyMetadata(
       FontStyle.Regular));

        public static RadProperty ForeColorProperty = RadProperty.Register(
          "ForeColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
          SystemColors.WindowText));

        /// <summary>
        /// The fill colors default to Transparent, so an unstyled fill is fully transparent.
        /// </summary>
        public static RadProperty BackColorProperty = RadProperty.Register(
           "BackColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
           Color.Transparent));

        public static RadProperty BackColor2Property = RadProperty.Register(
            "BackColor2", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Transparent));

        public static RadProperty BackColor3Property = RadProperty.Register(
            "BackColor3", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Transparent));

        public static RadProperty BackColor4Property = RadProperty.Register(
            "BackColor4", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Transparent));

        public static RadProperty NumberOfColorsProperty = RadProperty.Register(
            "NumberOfColors", typeof(int), typeof(UIChartElement), new RadPropertyMetadata(
            2));

        /// <summary>
        /// Registered as Linear, but the constructor overrides the default to Solid for every
        /// instance; BorderGradientStyle gets the same override.
        /// </summary>
        public static RadProperty GradientStyleProperty = RadProperty.Register(
            "GradientStyle", typeof(GradientStyles), typeof(UIChartElement), new RadPropertyMetadata(
            GradientStyles.Linear));

        public static RadProperty GradientAngleProperty = RadProperty.Register(
            "GradientAngle", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            90f));

        public static RadProperty GradientPercentageProperty = RadProperty.Register(
            "GradientPercentage", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            .5f));

        public static RadProperty GradientPercentage2Property = RadProperty.Register(
            "GradientPercentage2", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            .666f));

        /// <summary>
        /// SingleBorder makes the IBoxElement members use BorderWidth on all four sides; any other
        /// value makes them use the per-side widths.
        /// </summary>
        public static RadProperty BorderBoxStyleProperty = RadProperty.Register(
            "BorderBoxStyle", typeof(BorderBoxStyle), typeof(UIChartElement), new RadPropertyMetadata(
            BorderBoxStyle.SingleBorder));

        public static RadProperty BorderDrawModeProperty = RadProperty.Register(
            "BorderDrawMode", typeof(BorderDrawModes), typeof(UIChartElement), new RadPropertyMetadata(
            BorderDrawModes.RightOverTop));

        /// <summary>
        /// Stored unscaled; the BorderWidth getter and the per-side width getters scale by
        /// DpiScaleFactor on read.
        /// </summary>
        public static RadProperty BorderWidthProperty = RadProperty.Register(
            "BorderWidth", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            1f));

        public static RadProperty BorderLeftWidthProperty = RadProperty.Register(
            "BorderLeftWidth", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            1f));

        public static RadProperty BorderRightWidthProperty = RadProperty.Register(
            "BorderRightWidth", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            1f));

        public static RadProperty BorderTopWidthProperty = RadProperty.Register(
            "BorderTopWidth", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            1f));

        public static RadProperty BorderBottomWidthProperty = RadProperty.Register(
            "BorderBottomWidth", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            1f));

        public static RadProperty BorderGradientAngleProperty = RadProperty.Register(
            "BorderGradientAngle", typeof(float), typeof(UIChartElement), new RadPropertyMetadata(
            270f));

        public static RadProperty BorderGradientStyleProperty = RadProperty.Register(
            "BorderGradientStyle", typeof(GradientStyles), typeof(UIChartElement), new RadPropertyMetadata(
            GradientStyles.Linear));

        /// <summary>
        /// BorderColor to BorderColor4 reach border painting as IBorderElement.ForeColor to
        /// ForeColor4.
        /// </summary>
        public static RadProperty BorderColorProperty = RadProperty.Register(
            "BorderColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Black));

        public static RadProperty BorderColor2Property = RadProperty.Register(
            "BorderColor2", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));
        
        public static RadProperty BorderColor3Property = RadProperty.Register(
            "BorderColor3", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        public static RadProperty BorderColor4Property = RadProperty.Register(
            "BorderColor4", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        /// <summary>
        /// Inner border colors surface as IBorderElement.InnerColor to InnerColor4.
        /// </summary>
        public static RadProperty BorderInnerColorProperty = RadProperty.Register(
            "BorderInnerColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlLightLight));

        public static RadProperty BorderInnerColor2Property = RadProperty.Register(
            "BorderInnerColor2", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.Control));

        public static RadProperty BorderInnerColor3Property = RadProperty.Register(
            "BorderInnerColor3", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        public static RadProperty BorderInnerColor4Property = RadProperty.Register(
            "BorderInnerColor4", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDarkDark));

        /// <summary>
        /// The per-side colors and the shadow colors after them surface through the IBoxStyle
        /// members.
        /// </summary>
        public static RadProperty BorderLeftColorProperty = RadProperty.Register(
            "BorderLeftColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        public static RadProperty BorderTopColorProperty = RadProperty.Register(
            "BorderTopColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        public static RadProperty BorderRightColorProperty = RadProperty.Register(
            "BorderRightColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        public static RadProperty BorderBottomColorProperty = RadProperty.Register(
            "BorderBottomColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            SystemColors.ControlDark));

        /// <summary>
        /// Shadow colors default to Color.Empty, unlike the side colors, which default to
        /// ControlDark.
        /// </summary>
        public static RadProperty BorderLeftShadowColorProperty = RadProperty.Register(
            "BorderLeftShadowColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Empty));

        public static RadProperty BorderTopShadowColorProperty = RadProperty.Register(
            "BorderTopShadowColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Empty));

        public static RadProperty BorderRightShadowColorProperty = RadProperty.Register(
            "BorderRightShadowColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Empty));

        public static RadProperty BorderBottomShadowColorProperty = RadProperty.Register(
            "BorderBottomShadowColor", typeof(Color), typeof(UIChartElement), new RadPropertyMetadata(
            Color.Empty));

        public static RadProperty BackgroundShapeProperty = RadProperty.Register(
                    "BackgroundShape", typeof(RadImageShape), typeof(UIChartElement), new RadPropertyMetadata(
                null));

        public static RadProperty BorderDashStyleProperty = RadProperty.Register(
            "BorderDashStyle", typeof(DashStyle), typeof(UIChartElement), new RadPropertyMetadata(
            DashStyle.Solid));

        public static RadProperty BorderDashPatternProperty = RadProperty.Register(
            "BorderDashPattern", typeof(float[]), typeof(UIChartElement), new RadPropertyMetadata(
            null));

        public static RadProperty BorderCornerRadiusProperty = RadProperty.Register(
            "BorderCornerRadius", typeof(int), typeof(UIChartElement), new RadPropertyMetadata(
            0));

        /// <summary>
        /// A null default means no shape; GetCurrentShape returns whatever this holds.
        /// </summary>
        public static RadProperty ShapeProperty = RadProperty.Register(
            "Shape", typeof(ElementShape), typeof(UIChartElement), new RadPropertyMetadata(
            null));

        /// <summary>
        /// Stored unscaled; the Padding getter scales it by DpiScaleFactor.
        /// </summary>
        public static RadProperty PaddingProperty = RadProperty.Register(
            "Padding", typeof(Padding), typeof(UIChartElement), new RadPropertyMetadata(
            Padding.Empty));

        /// <summary>
        /// Also handed to border painting through IBorderElement.SmoothingMode.
        /// </summary>
        public static RadProperty SmoothingModeProperty = RadProperty.Register(
            "SmoothingMode", typeof(SmoothingMode), typeof(UIChartElement), new RadPropertyMetadata(
            SmoothingMode.AntiAlias));

        /// <summary>
        /// Cached ChartView found by walking up the parent chain; the View getter fills it lazily,
        /// and OnAttached and OnDettached clear it so the next read searches again.
        /// </summary>
        private ChartView view;
        /// <summary>
        /// Written directly by OnAttached and OnDettached, or through the Parent setter; only the
        /// setter rebuilds the visual state and applies the theme.
        /// </summary>
        private RadObject parent;
        /// <summary>
        /// Created in the constructor with this element as owner; DpiScaleChanged and
        /// ChildrenHierarchy walk it and cast each item to UIChartElement.
        /// </summary>
        private ChartElementCollection children;
        /// <summary>
        /// Last measured size, written by IChartElementPresenter.MeasureContent and the Size
        /// setter; it is not a registered property, so styles never change it.
        /// </summary>
        private Size size = new Size();
        /// <summary>
        /// Fonts keyed by exact scale factor, created on first use by ScaledFontsCache and emptied
        /// whenever Font or a custom-font value changes.
        /// </summary>
        private Dictionary<float, Font> scaledFontsCache;
        /// <summary>
        /// Empty means ThemeRole falls back to the theme-effective type name.
        /// </summary>
        private string themeRole = "";

        /// <summary>
        /// Set through the Style property, which applies it once on assignment; each VisualState
        /// change applies it again.
        /// </summary>
        private StyleSheet style;
        /// <summary>
        /// The manager and the data it returned when attaching to this element; the data is handed
        /// back to Detach when the manager is replaced.
        /// </summary>
        private ItemStateManagerBase stateManager;
        private StateManagerAttachmentData stateManagerAttachmentData;
        /// <summary>
        /// Starts at 1 on both axes, so nothing is scaled until DpiScaleChanged or the protected
        /// setter supplies another factor.
        /// </summary>
        private SizeF dpiScaleFactor = new SizeF(1.0F, 1.0F);

        /// <summary>
        /// Registers the state manager factory for UIChartElement once per type, before any
        /// instance exists, so the lookup in InitializeStateManager has a factory to return.
        /// </summary>
        static UIChartElement()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new UIChartElementStateManagerFactory(), typeof(UIChartElement));
        }

        /// <summary>
        /// Builds the owned child collection and seeds VisualState with the runtime type name, so
        /// the style sheet has a state to match before BuildVisualState runs. It then overrides the
        /// fill and border gradient defaults to Solid and BorderWidth to 1 for every instance.
        /// </summary>
        public UIChartElement()
        {
            this.children = new ChartElementCollection(this);
            this.SetValue(VisualStateProperty, this.GetType().Name);
            this.SetDefaultValueOverride(GradientStyleProperty, GradientStyles.Solid);
            this.SetDefaultValueOverride(BorderGradientStyleProperty, GradientStyles.Solid);
            this.SetDefaultValueOverride(BorderWidthProperty, 1.0f);
        }

        /// <summary>
        /// Resolves a value in three steps. A style value stamped with an older style version is
        /// dropped, an ancestor's higher-ranked value may override this element's style or default,
        /// and otherwise this element's current value is returned. Every property getter of this
        /// class goes through here.
        /// </summary>
        public override object GetValue(RadProperty property)
        {
            RadPropertyValue localPropertyEntry = PropertyValues.GetEntry(property, true);

            // Version of the element tree found above this element, or 0 when no ancestor
            // RadElement has a tree; AddStylePropertySetting stamps entries with the same number.
            int styleVersion = this.GetStyleVersion();

            ValueSource valueSource = this.GetValueSource(property);

            // A style value set under an older tree version is stale after a theme change, and
            // resetting only the Style layer keeps local values. Example: entry version 3, tree
            // now at 4, source Style, so the style value is cleared before reading.
            if (localPropertyEntry.StyleVersion != styleVersion && valueSource == ValueSource.Style)
            {
                this.ResetValue(property, ValueResetFlags.Style);
            }

            // Only values from Style or a lower-ranked source can be overridden from above; a
            // local or higher-ranked value on this element is returned as is.
            if (valueSource <= ValueSource.Style)
            {
                IStylableNode node = this.Parent as IStylableNode;
                while (node != null)
                {
                    RadObject ancestor = (RadObject)node;
                    ValueSource ancestorSource = ancestor.GetValueSource(property);
                    // An ancestor wins only when its source outranks both this element's source
                    // and Style, so inherited style values alone never override. The value is then
                    // read from the immediate parent, not from the ancestor that was found.
                    if ((ancestorSource > valueSource) && (ancestorSource > ValueSource.Style))
                    {
                        return this.Parent.GetValue(property);
                    }
                    node = node.Parent;
                }
            }

            return localPropertyEntry.GetCurrentValue(true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal abstract ChartElement Element
        {
            get;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual RadObject Parent
        {
            get
            {
                return this.parent;
            }
            // Assigning the same parent does nothing. A new parent rebuilds the visual state, then
            // asks the first ancestor RadElement that has an element tree to apply the theme to
            // this element; the walk stops after that one, and nothing is applied if none is
            // found.
            set
            {
                if (this.parent == value)
                {
                    return;
                }

                this.parent = value;

                this.BuildVisualState();

                IStylableNode parentNode = this.parent as IStylableNode;

                while (parentNode != null)
                {
                    RadElement element = parentNode as RadElement;

                    if (element != null && element.ElementTree != null)
                    {
                        element.ElementTree.ApplyThemeToElement(this);
                        break;
                    }
                    parentNode = parentNode.Parent;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Level
        {
            // Counts UIChartElement ancestors only, stopping at the first parent of another type,
            // so a root or an element under some other RadObject returns 0. The check runs before
            // each increment, so it throws only after 32,768 levels have been counted and yet
            // another UIChartElement parent remains.
            get
            {
                int level = 0;
                UIChartElement element = this.Parent as UIChartElement;

                while (element != null)
                {
                    if (level > short.MaxValue)
                    {
                        throw new OverflowException(string.Format("UIChartElement can contains {0} level of items.", short.MaxValue));
                    }

                    level++;
                    element = element.Parent as UIChartElement;
                }

                return level;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ChartElementCollection Children
        {
            get
            {
                return this.children;
            }
            internal set
            {
                this.children = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsMouseDown
        {
            get
            {
                return (bool)this.GetValue(IsMouseDownProperty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsMouseOver
        {
            get
            {
                return (bool)this.GetValue(IsMouseOverProperty);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ChartView View
        {
            // Walks the stylable parent chain to the first ChartView and caches it. A miss is not
            // cached, so every read while detached walks the chain again; IsAttached, Refresh and
            // Invalidate rely on this getter to fill the view field.
            get
            {
                if (this.view == null)
                {
                    IStylableNode parentNode = this.parent as IStylableNode;

                    while (parentNode != null)
                    {
                        if (parentNode is ChartView)
                        {
                            this.view = (ChartView)parentNode;
                            break;
                        }

                        parentNode = parentNode.Parent;
                    }
                }

                return this.view;
            }
        }

        [Category("Behavior"), RadPropertyDefaultValue("IsVisible", typeof(UIChartElement))]
        public virtual bool IsVisible
        {
            get
            {
                return (bool)this.GetValue(IsVisibleProperty);
            }
            set
            {
                this.SetValue(IsVisibleProperty, value);
            }
        }

        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("ForeColor", typeof(UIChartElement))]
        public Color ForeColor
        {
            get
            {
                return (Color)this.GetValue(ForeColorProperty);
            }
            set
            {
                this.SetValue(ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Reads through GetScaledFont with the vertical DPI factor, so at scale 1 the stored font
        /// itself comes back and otherwise a cached scaled copy. The setter stores the unscaled
        /// font and empties the cache so stale scaled copies are not served.
        /// </summary>
        [Category("Appearance"), RadPropertyDefaultValue("Font", typeof(UIChartElement))]
        public Font Font
        {
            get
            {
                return GetScaledFont(this.DpiScaleFactor.Height);
            }
            set
            {
                this.SetValue(UIChartElement.FontProperty, value);

                this.ScaledFontsCache.Clear();
            }
        }

        [VsbBrowsable(true)]
        [Browsable(false)]
        [Category("Appearance")]
        [RadPropertyDefaultValue("CustomFont", typeof(UIChartElement))]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [TypeConverter(typeof(CustomFontTypeConverter))]
        public virtual string CustomFont
        {
            get
            {
                return (string)this.GetValue(CustomFontProperty);
            }
            set
            {
                this.SetValue(CustomFontProperty, value);
            }
        }

        [VsbBrowsable(true)]
        [Browsable(false)]
        [Category("Appearance")]
        [RadPropertyDefaultValue("CustomFontSize", typeof(UIChartElement))]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual float CustomFontSize
        {
            get
            {
                return (float)this.GetValue(CustomFontSizeProperty);
            }
            set
            {
                this.SetValue(CustomFontSizeProperty, value);
            }
        }

        [VsbBrowsable(true)]
        [Browsable(false)]
        [Category("Appearance")]
        [RadPropertyDefaultValue("CustomFontStyle", typeof(UIChartElement))]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual FontStyle CustomFontStyle
        {
            get
            {
                return (FontStyle)this.GetValue(CustomFontStyleProperty);
            }
            set
            {
                this.SetValue(CustomFontStyleProperty, value);
            }
        }

        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BackColor", typeof(UIChartElement))]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue(BackColorProperty);
            }
            set
            {
                this.SetValue(BackColorProperty, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [RadPropertyDefaultValue("BackColor2", typeof(UIChartElement))]
        public Color BackColor2
        {
            get
            {
                return (Color)this.GetValue(BackColor2Property);
            }
            set
            {
                this.SetValue(BackColor2Property, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [RadPropertyDefaultValue("BackColor3", typeof(UIChartElement))]
        public Color BackColor3
        {
            get
            {
                return (Color)this.GetValue(BackColor3Property);
            }
            set
            {
                this.SetValue(BackColor3Property, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BackColor4", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BackColor4
        {
            get
            {
                return (Color)this.GetValue(BackColor4Property);
            }
            set
            {
                this.SetValue(BackColor4Property, value);
            }
        }

        [RadPropertyDefaultValue("GradientStyle", typeof(UIChartElement)), Category("Appearance")]
        public GradientStyles GradientStyle
        {
            get
            {
                return (GradientStyles)this.GetValue(GradientStyleProperty);
            }
            set
            {
                this.SetValue(GradientStyleProperty, value);
            }
        }

        [RadPropertyDefaultValue("GradientAngle", typeof(UIChartElement)), Category("Appearance")]
        public float GradientAngle
        {
            get
            {
                return (float)this.GetValue(GradientAngleProperty);
            }
            set
            {
                this.SetValue(GradientAngleProperty, value);
            }
        }

        [RadPropertyDefaultValue("GradientPercentage", typeof(UIChartElement)), Category("Appearance")]
        public float GradientPercentage
        {
            get
            {
                return (float)this.GetValue(GradientPercentageProperty);
            }
            set
            {
                this.SetValue(GradientPercentageProperty, value);
            }
        }

        [RadPropertyDefaultValue("GradientPercentage2", typeof(UIChartElement)), Category("Appearance")]
        public float GradientPercentage2
        {
            get
            {
                return (float)this.GetValue(GradientPercentage2Property);
            }
            set
            {
                this.SetValue(GradientPercentage2Property, value);
            }
        }

        [RadPropertyDefaultValue("NumberOfColors", typeof(UIChartElement)), Category("Appearance")]
        public int NumberOfColors
        {
            get
            {
                return (int)this.GetValue(NumberOfColorsProperty);
            }
            set
            {
                this.SetValue(NumberOfColorsProperty, value);
            }
        }

        /// <summary>
        /// The side colors here and the shadow colors after them reach painting only through the
        /// IBoxStyle members.
        /// </summary>
        [RadPropertyDefaultValue("BorderLeftColor", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderLeftColor
        {
            get
            {
                return (Color)this.GetValue(BorderLeftColorProperty);
            }
            set
            {
                this.SetValue(BorderLeftColorProperty, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderTopColor", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderTopColor
        {
            get
            {
                return (Color)this.GetValue(BorderTopColorProperty);
            }
            set
            {
                this.SetValue(BorderTopColorProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderRightColor", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderRightColor
        {
            get
            {
                return (Color)this.GetValue(BorderRightColorProperty);
            }
            set
            {
                this.SetValue(BorderRightColorProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderBottomColor", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderBottomColor
        {
            get
            {
                return (Color)this.GetValue(BorderBottomColorProperty);
            }
            set
            {
                this.SetValue(BorderBottomColorProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderLeftShadowColor", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderLeftShadowColor
        {
            get
            {
                return (Color)this.GetValue(BorderLeftShadowColorProperty);
            }
            set
            {
                this.SetValue(BorderLeftShadowColorProperty, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderTopShadowColor", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderTopShadowColor
        {
            get
            {
                return (Color)this.GetValue(BorderTopShadowColorProperty);
            }
            set
            {
                this.SetValue(BorderTopShadowColorProperty, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderRightShadowColor", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderRightShadowColor
        {
            get
            {
                return (Color)this.GetValue(BorderRightShadowColorProperty);
            }
            set
            {
                this.SetValue(BorderRightShadowColorProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderBottomShadowColor", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderBottomShadowColor
        {
            get
            {
                return (Color)this.GetValue(BorderBottomShadowColorProperty);
            }
            set
            {
                this.SetValue(BorderBottomShadowColorProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderBoxStyle", typeof(UIChartElement)), Category("Appearance")]
        public BorderBoxStyle BorderBoxStyle
        {
            get
            {
                return (BorderBoxStyle)this.GetValue(BorderBoxStyleProperty);
            }
            set
            {
                this.SetValue(BorderBoxStyleProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderDrawMode", typeof(UIChartElement)), Category("Appearance")]
        public BorderDrawModes BorderDrawMode
        {
            get
            {
                return (BorderDrawModes)this.GetValue(BorderDrawModeProperty);
            }
            set
            {
                this.SetValue(BorderDrawModeProperty, value);
            }
        }

        /// <summary>
        /// Returns the stored width scaled by DpiScaleFactor while the setter stores the unscaled
        /// value, so reading back right after setting can give a different number when the factor
        /// is not 1.
        /// </summary>
        [RadPropertyDefaultValue("BorderWidth", typeof(UIChartElement)), Category("Appearance")]
        public float BorderWidth
        {
            get
            {
                return TelerikDpiHelper.ScaleFloat((float)this.GetValue(BorderWidthProperty), this.DpiScaleFactor);
            }
            set
            {
                // A negative width is refused with a message box only when a view exists and its
                // owner control, cast to RadControl, is in design mode; at run time or while
                // detached the negative value is stored as given.
                if (value < 0 && this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                {
                    MessageBox.Show("LineWidth must be greater or equal to 0", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                this.SetValue(BorderWidthProperty, value);
            }
        }

        /// <summary>
        /// Scaled on read and stored unscaled like BorderWidth, but without the negative-value
        /// check; the same holds for the other three sides.
        /// </summary>
        [RadPropertyDefaultValue("BorderLeftWidth", typeof(UIChartElement)), Category("Appearance")]
        public float BorderLeftWidth
        {
            get
            {
                return TelerikDpiHelper.ScaleFloat((float)this.GetValue(BorderLeftWidthProperty), this.DpiScaleFactor);
            }
            set
            {
                this.SetValue(BorderLeftWidthProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderTopWidth", typeof(UIChartElement)), Category("Appearance")]
        public float BorderTopWidth
        {
            get
            {
                return TelerikDpiHelper.ScaleFloat((float)this.GetValue(BorderTopWidthProperty), this.DpiScaleFactor);
            }
            set
            {
                this.SetValue(BorderTopWidthProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderRightWidth", typeof(UIChartElement)), Category("Appearance")]
        public float BorderRightWidth
        {
            get
            {
                return TelerikDpiHelper.ScaleFloat((float)this.GetValue(BorderRightWidthProperty), this.DpiScaleFactor);
            }
            set
            {
                this.SetValue(BorderRightWidthProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderBottomWidth", typeof(UIChartElement)), Category("Appearance")]
        public float BorderBottomWidth
        {
            get
            {
                return TelerikDpiHelper.ScaleFloat((float)this.GetValue(BorderBottomWidthProperty), this.DpiScaleFactor);
            }
            set
            {
                this.SetValue(BorderBottomWidthProperty, value);
            }
        }

        /// <summary>
        /// Border gradient angle and style reach painting as IBorderElement.GradientAngle and
        /// GradientStyle, separate from the fill's GradientAngle and GradientStyle.
        /// </summary>
        [RadPropertyDefaultValue("BorderGradientAngle", typeof(UIChartElement)), Category("Appearance")]
        public float BorderGradientAngle
        {
            get
            {
                return (float)this.GetValue(BorderGradientAngleProperty);
            }
            set
            {
                this.SetValue(BorderGradientAngleProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderGradientStyle", typeof(UIChartElement)), Category("Appearance")]
        public GradientStyles BorderGradientStyle
        {
            get
            {
                return (GradientStyles)this.GetValue(BorderGradientStyleProperty);
            }
            set
            {
                this.SetValue(BorderGradientStyleProperty, value);
            }
        }

        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderColor", typeof(UIChartElement))]
        public Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(BorderColorProperty);
            }
            set
            {
                this.SetValue(BorderColorProperty, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderColor2", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderColor2
        {
            get
            {
                return (Color)this.GetValue(BorderColor2Property);
            }
            set
            {
                this.SetValue(BorderColor2Property, value);
            }
        }

        [RadPropertyDefaultValue("BorderColor3", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        public Color BorderColor3
        {
            get
            {
                return (Color)this.GetValue(BorderColor3Property);
            }
            set
            {
                this.SetValue(BorderColor3Property, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [RadPropertyDefaultValue("BorderColor4", typeof(UIChartElement))]
        public Color BorderColor4
        {
            get
            {
                return (Color)this.GetValue(BorderColor4Property);
            }
            set
            {
                this.SetValue(BorderColor4Property, value);
            }
        }

        [TypeConverter(typeof(RadColorEditorConverter))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [RadPropertyDefaultValue("BorderInnerColor", typeof(UIChartElement))]
        public Color BorderInnerColor
        {
            get
            {
                return (Color)this.GetValue(BorderInnerColorProperty);
            }
            set
            {
                this.SetValue(BorderInnerColorProperty, value);
            }
        }

        [Editor(typeof(RadColorEditor), typeof(UITypeEditor))]
        [RadPropertyDefaultValue("BorderInnerColor2", typeof(UIChartElement))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [Category("Appearance")]
        public Color BorderInnerColor2
        {
            get
            {
                return (Color)this.GetValue(BorderInnerColor2Property);
            }
            set
            {
                this.SetValue(BorderInnerColor2Property, value);
            }
        }

        [Editor(typeof(RadColorEditor), typeof(UITypeEditor)), Category("Appearance")]
        [TypeConverter(typeof(RadColorEditorConverter))]
        [RadPropertyDefaultValue("BorderInnerColor3", typeof(UIChartElement))]
        public Color BorderInnerColor3
        {
            get
            {
                return (Color)this.GetValue(BorderInnerColor3Property);
            }
            set
            {
                this.SetValue(BorderInnerColor3Property, value);
            }
        }

        [Category("Appearance")]
        [RadPropertyDefaultValue("BorderInnerColor4", typeof(UIChartElement))]
        [Editor(typeof(RadColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(RadColorEditorConverter))]
        public Color BorderInnerColor4
        {
            get
            {
                return (Color)this.GetValue(BorderInnerColor4Property);
            }
            set
            {
                this.SetValue(BorderInnerColor4Property, value);
            }
        }

        [RadPropertyDefaultValue("BorderDashStyle", typeof(UIChartElement)), Category("Appearance")]
        public DashStyle BorderDashStyle
        {
            get
            {
                return (DashStyle)this.GetValue(BorderDashStyleProperty);
            }
            set
            {
                this.SetValue(BorderDashStyleProperty, value);
            }
        }

        [RadPropertyDefaultValue("BorderDashPattern", typeof(UIChartElement)), Category("Appearance")]
        public float[] BorderDashPattern
        {
            get
            {
                return (float[])this.GetValue(BorderDashPatternProperty);
            }
            set
            {
                this.SetValue(BorderDashPatternProperty, value);
            }
        }

        [Browsable(true)]
        [RadPropertyDefaultValue("BorderCornerRadius", typeof(UIChartElement)), Category("Appearance")]
        public int BorderCornerRadius
        {
            get
            {
                return (int)this.GetValue(BorderCornerRadiusProperty);
            }
            set
            {
                this.SetValue(BorderCornerRadiusProperty, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Category("Layout")]
        public virtual Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        [RadPropertyDefaultValue("Shape", typeof(UIChartElement))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [TypeConverter(typeof(ElementShapeConverter))]
        public ElementShape Shape
        {
            get
            {
                return (ElementShape)this.GetValue(ShapeProperty);
            }
            set
            {
                this.SetValue(ShapeProperty, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [VsbBrowsable(true)]
        [Browsable(false)]
        public RadImageShape BackgroundShape
        {
            get
            {
                return (RadImageShape)this.GetValue(BackgroundShapeProperty);
            }
            set
            {
                this.SetValue(BackgroundShapeProperty, value);
            }
        }

        [RadPropertyDefaultValue("Padding", typeof(UIChartElement)), Category("Appearance")]
        public Padding Padding
        {
            get
            {
                return TelerikDpiHelper.ScalePadding((Padding)this.GetValue(PaddingProperty), DpiScaleFactor);
            }
            set
            {
                this.SetValue(PaddingProperty, value);
            }
        }

        [RadPropertyDefaultValue("SmoothingMode", typeof(UIChartElement)), Category("Appearance")]
        public SmoothingMode SmoothingMode
        {
            get
            {
                return (SmoothingMode)this.GetValue(SmoothingModeProperty);
            }
            set
            {
                this.SetValue(SmoothingModeProperty, value);
            }
        }

        /// <summary>
        /// Public entry point; subclasses change behavior by overriding OnAttached and keeping the
        /// base call, which sets the presenter link, parent and view cache.
        /// </summary>
        public void Attach(UIChartElement parent)
        {
            this.OnAttached(parent);
        }

        /// <summary>
        /// Public entry point for OnDettached, which subclasses override while keeping the base
        /// call that clears the parent and view cache.
        /// </summary>
        public void Dettach()
        {
            this.OnDettached();
        }

        /// <summary>
        /// Attached means a ChartView can be found up the parent chain, not merely that Attach was
        /// called; an element attached under a parent with no ChartView above it reports false.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAttached
        {
            get
            {
                return (this.View != null);
            }
        }

        /// <summary>
        /// Links the model element back to this presenter and sets the parent field directly,
        /// bypassing the Parent setter, so no visual-state rebuild or theme application happens
        /// here. The view cache is cleared so the next View read searches from the new parent.
        /// </summary>
        protected virtual void OnAttached(UIChartElement parent)
        {
            this.Element.presenter = this;
            this.parent = parent;
            this.view = null;
        }

        /// <summary>
        /// Clears the view cache and the parent; Element.presenter is left as it was.
        /// </summary>
        protected virtual void OnDettached()
        {
            this.view = null;
            this.parent = null;
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            // A new visual state re-applies the whole style sheet so state-specific settings take
            // effect, then calls Invalidate, which does nothing while detached.
            if (e.Property == VisualStateProperty)
            {
                if (this.Style != null)
                {
                    this.Style.Apply(this, false);
                }

                this.Invalidate();
            }
            else if (e.Property == FontProperty)
            {
                // The cached scaled fonts were built from the old font, so they are dropped.
                this.ScaledFontsCache.Clear();
            }
            else if (e.Property == CustomFontProperty || e.Property == CustomFontSizeProperty || e.Property == CustomFontStyleProperty)
            {
                // A custom font name resolves to a family through ThemeResolutionService, while
                // empty or None skip the lookup. With no family, the Font default override is
                // removed so Font falls back to its registered default; otherwise a new Font from
                // the family, CustomFontSize and CustomFontStyle becomes the default override.
                // Example: a resolvable family with size 12 and Regular gives a 12-point regular
                // default font.
                this.ScaledFontsCache.Clear();
                FontFamily family = null;
                string fontName = this.CustomFont;
                if (!string.IsNullOrEmpty(fontName) && fontName != "None")
                {
                    family = ThemeResolutionService.GetCustomFont(fontName);
                }

                if (family == null)
                {
                    this.ResetValue(FontProperty, ValueResetFlags.DefaultValueOverride);

                    return;
                }

                if (!string.IsNullOrEmpty(fontName))
                {
                    this.SetDefaultValueOverride(FontProperty, new Font(family, this.CustomFontSize, this.CustomFontStyle));
                }
            }

            base.OnPropertyChanged(e);
        }

        public virtual void Refresh()
        {
            // IsAttached runs the View getter, which fills the view field used on the next line.
            // Refresh passes true to PerformRefresh, while Invalidate, RefreshNode and
            // InvalidatePalette pass false; detached elements ignore all of them.
            if (this.IsAttached)
            {
                this.view.PerformRefresh(this, true);
            }
        }

        public virtual void Invalidate()
        {
            if (this.IsAttached)
            {
                this.view.PerformRefresh(this, false);
            }
        }

        /// <summary>
        /// Subclasses that present measurable content return its size here, and the base reports
        /// empty; in this class it is called only from IChartElementPresenter.MeasureContent, and
        /// only with non-null content.
        /// </summary>
        protected virtual RadSize MeasureContentOverride(ChartNode owner, object content)
        {
            return RadSize.Empty;
        }

        /// <summary>
        /// Width and height factors applied on read by the border widths and Padding, and, through
        /// the height alone, by Font.
        /// </summary>
        public SizeF DpiScaleFactor
        {
            get
            {
                return dpiScaleFactor;
            }
            protected set
            {
                dpiScaleFactor = value;
            }
        }

        /// <summary>
        /// Pushes the new factor to the whole subtree depth-first. The font cache is not cleared
        /// because it is keyed by scale, so if an earlier factor comes back its font is reused.
        /// </summary>
        protected internal virtual void DpiScaleChanged(SizeF scaleFactor)
        {
            dpiScaleFactor = scaleFactor;

            foreach (UIChartElement element in this.Children)
            {
                element.DpiScaleChanged(scaleFactor);
            }
        }

        /// <summary>
        /// A scale of exactly 1 returns the stored font itself and never touches the cache. Any
        /// other scale is looked up by exact float key; on a miss, a font of the same family and
        /// style with its size multiplied by the scale is created and kept. Example: a 9-point font
        /// at scale 1.5 gives a 13.5-point font cached under 1.5.
        /// </summary>
        protected virtual Font GetScaledFont(float scale)
        {
            if (scale == 1F)
            {
                return (Font)GetValue(FontProperty);
            }

            if (ScaledFontsCache.ContainsKey(scale))
            {
                return ScaledFontsCache[scale];
            }

            Font baseFont = (Font)GetValue(FontProperty);

            Font scaledFont = new Font(baseFont.FontFamily, baseFont.Size * scale, baseFont.Style);

            ScaledFontsCache.Add(scale, scaledFont);

            return scaledFont;
        }

        /// <summary>
        /// Created on first access, so elements that never scale fonts allocate no dictionary.
        /// </summary>
        protected virtual Dictionary<float, Font> ScaledFontsCache
        {
            get
            {
                if (scaledFontsCache == null)
                {
                    scaledFontsCache = new Dictionary<float, Font>();
                }

                return scaledFontsCache;
            }
        }

        /// <summary>
        /// Refreshes the given node's presenter rather than this element, using the view found from
        /// this element; the presenter is cast with as, so one of another type arrives as null.
        /// </summary>
        void IChartElementPresenter.RefreshNode(ChartNode node)
        {
            if (this.IsAttached)
            {
                this.view.PerformRefresh(node.Presenter as UIChartElement, false);
            }
        }

        /// <summary>
        /// Null content resets the stored size to empty and skips MeasureContentOverride. Otherwise
        /// the override's size is rounded half away from zero into the integer Size, while the
        /// unrounded RadSize goes back to the caller. Example: 10.5 by 20.4 stores 11 by 20 and
        /// returns 10.5 by 20.4.
        /// </summary>
        RadSize IChartElementPresenter.MeasureContent(ChartNode owner, object content)
        {
            if (content == null)
            {
                this.size = System.Drawing.Size.Empty;
                return RadSize.Empty;
            }

            RadSize radSize = this.MeasureContentOverride(owner, content);
            this.size = new Size((int)Math.Round(radSize.Width, MidpointRounding.AwayFromZero),
                (int)Math.Round(radSize.Height, MidpointRounding.AwayFromZero));

            return radSize;
        }

        /// <summary>
        /// Has the same effect as Invalidate.
        /// </summary>
        void IChartElementPresenter.InvalidatePalette()
        {
            if (this.IsAttached)
            {
                this.view.PerformRefresh(this, false);
            }
        }

        #region IPrimitive

        /// <summary>
        /// Border painting reads BorderColor through this member, so the element's own ForeColor
        /// never reaches the border; ForeColor2 to ForeColor4 map to BorderColor2 to BorderColor4
        /// in the same way.
        /// </summary>
        Color IBorderElement.ForeColor
        {
            get
            {
                return this.BorderColor;
            }
        }

        Color IBorderElement.ForeColor2
        {
            get
            {
                return this.BorderColor2;
            }
        }

        Color IBorderElement.ForeColor3
        {
            get
            {
                return this.BorderColor3;
            }
        }

        Color IBorderElement.ForeColor4
        {
            get
            {
                return this.BorderColor4;
            }
        }

        /// <summary>
        /// The inner colors map one to one onto BorderInnerColor to BorderInnerColor4.
        /// </summary>
        Color IBorderElement.InnerColor
        {
            get
            {
                return this.BorderInnerColor;
            }
        }

        Color IBorderElement.InnerColor2
        {
            get
            {
                return this.BorderInnerColor2;
            }
        }

        Color IBorderElement.InnerColor3
        {
            get
            {
                return this.BorderInnerColor3;
            }
        }

        Color IBorderElement.InnerColor4
        {
            get
            {
                return this.BorderInnerColor4;
            }
        }

        BorderBoxStyle IBorderElement.BoxStyle
        {
            get
            {
                return this.BorderBoxStyle;
            }
        }

        /// <summary>
        /// Gradient style and angle for the border come from the Border* properties, not from the
        /// fill's GradientStyle and GradientAngle.
        /// </summary>
        GradientStyles IBorderElement.GradientStyle
        {
            get { return this.BorderGradientStyle; }
        }

        float IBorderElement.GradientAngle
        {
            get { return this.BorderGradientAngle; }
        }

        SmoothingMode IBorderElement.SmoothingMode
        {
            get
            {
                return this.SmoothingMode;
            }
        }

        #endregion

        #region IBoxStyle
        /// <summary>
        /// Each side color and shadow color maps straight to the matching Border* side property.
        /// </summary>
        Color IBoxStyle.LeftColor
        {
            get
            {
                return this.BorderLeftColor;
            }
        }

        Color IBoxStyle.LeftShadowColor
        {
            get
            {
                return this.BorderLeftShadowColor;
            }
        }

        Color IBoxStyle.TopColor
        {
            get
            {
                return this.BorderTopColor;
            }
        }

        Color IBoxStyle.TopShadowColor
        {
            get
            {
                return this.BorderTopShadowColor;
            }
        }

        Color IBoxStyle.RightColor
        {
            get
            {
                return this.BorderRightColor;
            }
        }

        Color IBoxStyle.RightShadowColor
        {
            get
            {
                return this.BorderRightShadowColor;
            }
        }

        Color IBoxStyle.BottomColor
        {
            get
            {
                return this.BorderBottomColor;
            }
        }

        Color IBoxStyle.BottomShadowColor
        {
            get
            {
                return this.BorderBottomShadowColor;
            }
        }

        /// <summary>
        /// These widths are already DPI-scaled because they read the scaled Border*Width getters.
        /// </summary>
        float IBoxElement.Width
        {
            get
            {
                return this.BorderWidth;
            }
        }

        float IBoxElement.LeftWidth
        {
            get
            {
                return this.BorderLeftWidth;
            }
        }

        float IBoxElement.TopWidth
        {
            get
            {
                return this.BorderTopWidth;
            }
        }

        float IBoxElement.RightWidth
        {
            get
            {
                return this.BorderRightWidth;
            }
        }

        float IBoxElement.BottomWidth
        {
            get
            {
                return this.BorderBottomWidth;
            }
        }

        /// <summary>
        /// SingleBorder offsets by BorderWidth on both axes; other box styles offset by the left
        /// and top widths. Example: left 2 and top 3 give an offset of 2 by 3.
        /// </summary>
        SizeF IBoxElement.Offset
        {
            get
            {
                if (this.BorderBoxStyle == Telerik.WinControls.BorderBoxStyle.SingleBorder)
                {
                    return new SizeF(this.BorderWidth, this.BorderWidth);
                }
                else
                {
                    return new SizeF(this.BorderLeftWidth, this.BorderTopWidth);
                }
            }
        }

        /// <summary>
        /// Combines the horizontal and vertical totals below, read through the interface view of
        /// this object.
        /// </summary>
        SizeF IBoxElement.BorderSize
        {
            get
            {
                IBoxElement box = this;
                return new SizeF(box.HorizontalWidth, box.VerticalWidth);
            }
        }

        /// <summary>
        /// SingleBorder counts BorderWidth on both sides, so 1.5 gives 3; other styles add left and
        /// right, so 1 and 2 give 3.
        /// </summary>
        float IBoxElement.HorizontalWidth
        {
            get
            {
                if (this.BorderBoxStyle == Telerik.WinControls.BorderBoxStyle.SingleBorder)
                {
                    return 2 * this.BorderWidth;
                }
                else
                {
                    return this.BorderLeftWidth + this.BorderRightWidth;
                }
            }
        }

        /// <summary>
        /// Follows the same rule vertically, using the top and bottom widths for styles other than
        /// SingleBorder.
        /// </summary>
        float IBoxElement.VerticalWidth
        {
            get
            {
                if (this.BorderBoxStyle == Telerik.WinControls.BorderBoxStyle.SingleBorder)
                {
                    return 2 * this.BorderWidth;
                }
                else
                {
                    return this.BorderTopWidth + this.BorderBottomWidth;
                }
            }
        }
        #endregion

        public ElementShape GetCurrentShape()
        {
            return this.Shape;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Class
        {
            // Read-only here, so it holds the empty-string default unless set through the property
            // system.
            get
            {
                return (string)this.GetValue(ClassProperty);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VisualState
        {
            // Setting it re-applies the style sheet and invalidates through OnPropertyChanged;
            // BuildVisualState and InitializeStateManager are the writers in this class.
            get
            {
                return (string)this.GetValue(VisualStateProperty);
            }
            set
            {
                this.SetValue(VisualStateProperty, value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ThemeRole
        {
            // An empty role falls back to the name of GetThemeEffectiveType, which by default is
            // the runtime type.
            get
            {
                if (string.IsNullOrEmpty(this.themeRole))
                {
                    return ((IStylableNode)this).GetThemeEffectiveType().Name;
                }

                return this.themeRole;
            }
            // Clears Style first so a later assignment of a sheet is not ignored as unchanged, and
            // rebuilds the visual state from the new role. It then asks every ancestor RadElement
            // with an element tree to apply the theme; unlike the Parent setter, the walk does not
            // stop at the first one.
            set
            {
                this.themeRole = value;
                this.Style = null;
                this.BuildVisualState();

                IStylableNode parentNode = this.Parent as IStylableNode;

                while (parentNode != null)
                {
                    RadElement element = parentNode as RadElement;

                    if (element != null && element.ElementTree != null)
                    {
                        element.ElementTree.ApplyThemeToElement(this, false);
                    }

                    parentNode = parentNode.Parent;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<RadObject> ChildrenHierarchy
        {
            // Yields descendants depth-first, each child before its own subtree. Example: children
            // A and C, with B under A, yield A, B, C. Each item is cast to UIChartElement, so the
            // collection must hold only that type.
            get
            {
                foreach (UIChartElement item in this.Children)
                {
                    yield return item;
                    foreach (UIChartElement subItem in item.ChildrenHierarchy)
                        yield return subItem;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IEnumerable<RadObject> IStylableNode.Children
        {
            // Yields only the direct children, unlike ChildrenHierarchy.
            get
            {
                foreach (UIChartElement item in this.Children)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Subclasses can override this to be themed as another type; it feeds the ThemeRole
        /// fallback and the state manager factory lookup.
        /// </summary>
        public virtual Type GetThemeEffectiveType()
        {
            return this.GetType();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        IStylableNode IStylableNode.Parent
        {
            // A parent that is not an IStylableNode gives null here, and the same cast ends every
            // upward walk in this class before it starts.
            get
            {
                return this.parent as IStylableNode;
            }
        }

        void IStylableNode.ApplySettings(PropertySettingGroup group)
        {
            this.ApplyStyleSettingsCore(group);
        }

        /// <summary>
        /// A null group is ignored; otherwise the group applies its settings to this element, and
        /// subclasses override this method to change how settings land.
        /// </summary>
        protected virtual void ApplyStyleSettingsCore(PropertySettingGroup group)
        {
            if (group != null)
            {
                group.Apply(this);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual StyleSheet Style
        {
            get
            {
                return this.style;
            }
            // Applies a new sheet once, and only when it differs from the current one; assigning
            // null just drops the reference without undoing settings already applied.
            set
            {
                if (this.style != value)
                {
                    this.style = value;

                    if (this.style != null)
                    {
                        this.ApplyStyle();
                        ChartView view = this.View;

                        if (view == null)
                        {
                            UIChartElement parentElement = this.Parent as UIChartElement;
                            if (parentElement != null)
                            {
                                view = parentElement.View;
                            }

                            if (view == null)
                            {
                                view = this as ChartView;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes false to Apply, the same argument used when VisualState changes.
        /// </summary>
        protected virtual void ApplyStyle()
        {
            if (this.style != null)
            {
                this.style.Apply(this, false);
            }
        }

        /// <summary>
        /// Composes the state from the theme role plus at most one mouse suffix, with mouse-down
        /// taking precedence. Example: role Bar with both flags true gives Bar.IsMouseDown. Writing
        /// VisualState then re-applies the style through OnPropertyChanged.
        /// </summary>
        protected internal virtual void BuildVisualState()
        {
            string visualState = this.ThemeRole;
            if (this.IsMouseDown)
            {
                visualState += ".IsMouseDown";
            }
            else if (this.IsMouseOver)
            {
                visualState += ".IsMouseOver";
            }

            this.VisualState = visualState;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual ItemStateManagerBase StateManager
        {
            // Creates and attaches a manager on first read, so the getter never returns null while
            // a factory is registered.
            get
            {
                this.InitializeStateManager();
                return this.stateManager;
            }
            // Detaches the old manager with the attachment data it returned, then attaches the new
            // one and keeps its data. Assigning null leaves no manager, and the next read builds
            // one from the factory again; the visual state is not reset here.
            set
            {
                if (this.stateManager != null)
                {
                    this.stateManager.Detach(this.stateManagerAttachmentData);
                }

                this.stateManager = value;

                if (this.stateManager != null)
                {
                    this.AttachStateManager();
                }
            }
        }

        private void AttachStateManager()
        {
            this.stateManagerAttachmentData = stateManager.AttachToItem(this);
        }

        /// <summary>
        /// Runs only while no manager is set. With a factory registered for the theme-effective
        /// type, its manager is attached and supplies the initial state; without one, the initial
        /// state is the theme role. Either way VisualState is written, which applies the style.
        /// </summary>
        private void InitializeStateManager()
        {
            if (this.stateManager == null)
            {
                ItemStateManagerFactoryBase localStateManagerFactory = ItemStateManagerFactoryRegistry.GetStateManagerFactory(this.GetThemeEffectiveType(), true);
                string initialState;
                if (localStateManagerFactory != null)
                {
                    this.stateManager = localStateManagerFactory.StateManagerInstance;
                    this.stateManagerAttachmentData = this.stateManager.AttachToItem(this);
                    initialState = this.stateManager.GetInitialState(this);
                }
                else
                {
                    initialState = this.ThemeRole;
                }

                this.VisualState = initialState;
            }
        }

        /// <summary>
        /// Returns the version of the nearest ancestor RadElement's element tree, or 0 when none is
        /// found; comparing it with the stamp on a property entry is how GetValue spots style
        /// values left over from an earlier theme.
        /// </summary>
        private int GetStyleVersion()
        {
            int styleVersion = 0;
            IStylableNode parentNode = this.Parent as IStylableNode;

            while (parentNode != null)
            {
                RadElement element = parentNode as RadElement;

                if (element != null && element.ElementTree != null)
                {
                    styleVersion = element.ElementTree.StyleVersion;
                    break;
                }

                parentNode = parentNode.Parent;
            }

            return styleVersion;
        }

        /// <summary>
        /// Stamps the entry with the current style version first, so GetValue can later tell
        /// whether the style value is stale. Only settings whose EndValue is null are stored as
        /// style values; the others return NotUpdated without changing the value.
        /// </summary>
        protected internal override ValueUpdateResult AddStylePropertySetting(IPropertySetting setting)
        {
            RadPropertyValue propValue = PropertyValues.GetEntry(setting.Property, true);
            propValue.SetStyleVersion(this.GetStyleVersion());

            if (((PropertySetting)setting).EndValue == null)
            {
                return SetValueCore(propValue, setting, null, ValueSource.Style);
            }
            return ValueUpdateResult.NotUpdated;
        }

        /// <summary>
        /// When a group has several repositories, one Gradient and one Border repository are chosen
        /// by wrapping the index, and every other repository is applied whole. A single repository
        /// is applied whatever its type. The group's own settings come last, in reverse, so the
        /// first in the list is written last and wins.
        /// </summary>
        protected virtual void ApplyStyleByIndex(PropertySettingGroup group, int index)
        {
            StyleRepository targetRep = null;

            if (group.Repositories.Count > 1)
            {
                List<StyleRepository> gradientRepList = new List<StyleRepository>();
                List<StyleRepository> borderRepList = new List<StyleRepository>();
                List<StyleRepository> otherReps = new List<StyleRepository>();

                foreach (StyleRepository rep in group.Repositories)
                {
                    if (rep.ItemType == "Gradient")
                    {
                        gradientRepList.Add(rep);
                    }
                    else if (rep.ItemType == "Border")
                    {
                        borderRepList.Add(rep);
                    }
                    else
                    {
                        otherReps.Add(rep);
                    }
                }

                if (gradientRepList.Count > 0)
                {
                    // Equals the index modulo the count for a non-negative index, and the index
                    // must be non-negative. Example: index 5 with 3 gradient repositories gives 5
                    // - 3*1 = 2, the third one; index 2 with 2 border repositories gives 0.
                    int gradIndex = index - (gradientRepList.Count) * (index / gradientRepList.Count);
                    this.ApplyRepository(gradientRepList[gradIndex]);
                }

                if (borderRepList.Count > 0)
                {
                    int borderIndex = index - (borderRepList.Count) * (index / borderRepList.Count);
                    this.ApplyRepository(borderRepList[borderIndex]);
                }

                foreach (StyleRepository rep in otherReps)
                {
                    this.ApplyRepository(rep);
                }
            }
            else if (group.Repositories.Count == 1)
            {
                targetRep = group.Repositories[0];
            }

            // Set only in the single-repository case; with several repositories they were already
            // applied above.
            if (targetRep != null)
            {
                this.ApplyRepository(targetRep);
            }

            // Walking backwards makes the earliest setting in the list the last one written, so it
            // overrides later duplicates and repository values for the same property.
            for (int i = group.PropertySettings.Count - 1; i >= 0; i--)
            {
                PropertySetting setting = group.PropertySettings[i];
                setting.ApplyValue(this);
            }
        }

        /// <summary>
        /// Applies a repository's settings in list order, so a later setting for the same property
        /// overwrites an earlier one.
        /// </summary>
        private void ApplyRepository(StyleRepository repository)
        {
            foreach (PropertySetting setting in repository.Settings)
            {
                setting.ApplyValue(this);
            }
        }

        /// <summary>
        /// Always false for this type; subclasses can override it.
        /// </summary>
        [Browsable(false)]
        public virtual bool FallbackToDefaultTheme
        {
            get
            {
                return false;
            }
        }
    }
}
