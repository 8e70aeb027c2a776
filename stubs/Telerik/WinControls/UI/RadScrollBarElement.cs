// Part of the stand-in for the UI library: a scroll bar element: fill, border, two arrow buttons and the thumb.
namespace Telerik.WinControls.UI
{
    /// <summary>A scroll bar element (its standard thickness is what layouts reserve for it).</summary>
    public class RadScrollBarElement : LightVisualElement
    {
        public const int VerticalScrollBarWidth = 16;
        public const int HorizontalScrollBarHeight = 16;

        private int value;

        public event System.EventHandler ValueChanged;

        public ScrollType ScrollType { get; set; }

        public int Minimum { get; set; }

        public int Maximum { get; set; } = 100;

        public int SmallChange { get; set; } = 1;

        public int LargeChange { get; set; } = 10;

        public int Value
        {
            get
            {
                return this.value;
            }

            set
            {
                if (this.ClampValue)
                {
                    value = System.Math.Max(this.Minimum, System.Math.Min(System.Math.Max(this.Minimum, this.Maximum - this.LargeChange + 1), value));
                }

                if (this.value != value)
                {
                    int oldValue = this.value;
                    this.value = value;
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this, new System.Windows.Forms.ScrollEventArgs(System.Windows.Forms.ScrollEventType.ThumbPosition, oldValue, value));
                    }
                }
            }
        }

        public LightVisualElement FillElement => (LightVisualElement)this.Children[0];

        public LightVisualElement BorderElement => (LightVisualElement)this.Children[1];

        public LightVisualElement FirstButton => (LightVisualElement)this.Children[2];

        public LightVisualElement SecondButton => (LightVisualElement)this.Children[3];

        public LightVisualElement ThumbElement => (LightVisualElement)this.Children[4];

        /// <summary>Whether a value set is kept in the range from Minimum to Maximum less LargeChange plus one.</summary>
        public bool ClampValue { get; set; }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            foreach (string name in new[] { "Fill", "Border", "FirstButton", "SecondButton", "Thumb" })
            {
                this.Children.Add(new LightVisualElement { Name = name });
            }
        }

        protected override System.Drawing.SizeF MeasureOverride(System.Drawing.SizeF availableSize)
        {
            return this.ScrollType == ScrollType.Vertical ? new System.Drawing.SizeF(VerticalScrollBarWidth, 0) : new System.Drawing.SizeF(0, HorizontalScrollBarHeight);
        }
    }
}
