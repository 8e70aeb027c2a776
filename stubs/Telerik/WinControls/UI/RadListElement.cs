// Part of the stand-in for the UI library: the element that holds a list's items; the PDF viewer's form fields bind it to data by a display member and the mouse selects entries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadListElement : LightVisualElement
    {
        private object dataSource;

        public event EventHandler<VisualItemFormattingEventArgs> VisualItemFormatting;

        public List<RadListDataItem> Items { get; } = new List<RadListDataItem>();

        public string DisplayMember { get; set; }

        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;

        public bool AutoSizeItems { get; set; }

        // Each bound object becomes an entry shown by its display member.
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.Items.Clear();
                var list = value as IEnumerable;
                if (list == null)
                {
                    return;
                }

                foreach (object item in list)
                {
                    var property = string.IsNullOrEmpty(this.DisplayMember) || item == null ? null : item.GetType().GetProperty(this.DisplayMember);
                    object shown = property == null ? item : property.GetValue(item, null);
                    // Each entry's Value is the bound object itself, because this stub has no
                    // ValueMember. In the library, ValueMember picks the property a value comes
                    // from, so here SelectedValue gives and matches whole objects.
                    this.Items.Add(new RadListDataItem(Convert.ToString(shown), item) { DataBoundItem = item });
                }
            }
        }

        public List<RadListDataItem> SelectedItems
        {
            get { return this.Items.Where(i => i.Selected).ToList(); }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.Items.FirstOrDefault(i => i.Selected); }
        }

        public object SelectedValue
        {
            get { return this.SelectedItem == null ? null : this.SelectedItem.Value; }
            set
            {
                foreach (RadListDataItem item in this.Items)
                {
                    item.Selected = Equals(item.Value, value);
                }

                this.Invalidate();
            }
        }

        private float RowHeight
        {
            get { return this.Font.GetHeight() + 2; }
        }

        protected override void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            float y = 0;
            foreach (RadListDataItem item in this.Items)
            {
                var visual = new RadListVisualItem(item) { Font = this.Font };
                if (this.VisualItemFormatting != null)
                {
                    this.VisualItemFormatting(this, new VisualItemFormattingEventArgs(visual));
                }

                var row = new Rectangle(0, (int)y, this.Size.Width, (int)this.RowHeight);
                if (item.Selected)
                {
                    graphics.FillRectangle(row, Color.FromArgb(153, 192, 217));
                }

                graphics.DrawString(item.Text, row, visual.Font, this.ForeColor, new StringFormat { LineAlignment = StringAlignment.Center });
                y += this.RowHeight;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = (int)(this.PointFromControl(e.Location).Y / this.RowHeight);
            if (index < 0 || index >= this.Items.Count)
            {
                return;
            }

            // Here MultiExtended acts as MultiSimple, with each click toggling its entry, and None
            // still selects the clicked entry. In WinForms and the library, MultiExtended needs
            // Ctrl or Shift to keep other entries, and None selects nothing.
            bool multiple = this.SelectionMode == SelectionMode.MultiSimple || this.SelectionMode == SelectionMode.MultiExtended;
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].Selected = i == index ? !(multiple && this.Items[i].Selected) : multiple && this.Items[i].Selected;
            }

            this.Invalidate();
        }
    }
}
