// Part of the stand-in for the UI library: a scroll bar element: fill, border, two arrow buttons and the thumb; it draws its track and thumb, which the mouse drags or pages.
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

        /// <summary>
        /// SmallChange is only stored in this stub. The arrow buttons made in CreateChildElements
        /// are never arranged and never handle clicks, and the thumb track spans the full length,
        /// so nothing ever moves by SmallChange. In the library's scroll bar, the arrow buttons
        /// step the value by SmallChange.
        /// </summary>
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
                    this.Invalidate();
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

        private int dragStart = -1;
        private int dragValue;

        private bool Vertical
        {
            get { return this.ScrollType == ScrollType.Vertical; }
        }

        private float TrackLength
        {
            get { return this.Vertical ? this.Size.Height : this.Size.Width; }
        }

        private System.Drawing.RectangleF ThumbBounds
        {
            get
            {
                float range = System.Math.Max(1, this.Maximum - this.Minimum + 1);
                float length = System.Math.Max(12, this.TrackLength * System.Math.Min(1, this.LargeChange / range));
                float start = (this.TrackLength - length) * (this.value - this.Minimum) / System.Math.Max(1, range - this.LargeChange);
                return this.Vertical ? new System.Drawing.RectangleF(2, start, this.Size.Width - 4, length) : new System.Drawing.RectangleF(start, 2, length, this.Size.Height - 4);
            }
        }

        /// <summary>
        /// This stub paints a fixed light grey track and a darker grey thumb whatever the theme.
        /// The library draws the scroll bar through its themed child elements instead.
        /// </summary>
        protected override void PaintElement(Paint.IGraphics graphics, float angle, System.Drawing.SizeF scale)
        {
            graphics.FillRectangle(new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.Size), System.Drawing.Color.FromArgb(240, 240, 240));
            graphics.FillRectangle(System.Drawing.Rectangle.Round(this.ThumbBounds), System.Drawing.Color.FromArgb(192, 192, 192));
        }

        // A press on the thumb drags it; a press beside it moves by a large change.
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            System.Drawing.Point point = this.PointFromControl(e.Location);
            System.Drawing.RectangleF thumb = this.ThumbBounds;
            if (thumb.Contains(point))
            {
                this.dragStart = this.Vertical ? point.Y : point.X;
                this.dragValue = this.value;
                this.Capture = true;
            }
            else
            {
                bool before = this.Vertical ? point.Y < thumb.Top : point.X < thumb.Left;
                this.Value += before ? -this.LargeChange : this.LargeChange;
            }
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragStart >= 0)
            {
                System.Drawing.Point point = this.PointFromControl(e.Location);
                float moved = (this.Vertical ? point.Y : point.X) - this.dragStart;
                float free = System.Math.Max(1, this.TrackLength - (this.Vertical ? this.ThumbBounds.Height : this.ThumbBounds.Width));
                this.Value = this.dragValue + (int)(moved * System.Math.Max(1, this.Maximum - this.Minimum + 1 - this.LargeChange) / free);
            }
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragStart = -1;
            this.Capture = false;
        }
    }
}
