// Part of the stand-in for the UI library: an element that carries a text and a tool tip and takes clicks.
using System;

namespace Telerik.WinControls
{
    public class RadItem : RadComponentElement
    {
        public static readonly RadProperty TextProperty = RadProperty.Register("Text", typeof(string), typeof(RadItem), new RadElementPropertyMetadata(string.Empty, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ToolTipTextProperty = RadProperty.Register("ToolTipText", typeof(string), typeof(RadItem), new RadElementPropertyMetadata(string.Empty));

        public RadItem()
        {
            this.CanFocus = true;
        }

        public event EventHandler TextChanged;

        public virtual string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public virtual string ToolTipText
        {
            get { return (string)this.GetValue(ToolTipTextProperty); }
            set { this.SetValue(ToolTipTextProperty, value); }
        }

        public bool UseCompatibleTextRendering { get; set; }

        public string AccessibleName { get; set; }

        public string AccessibleDescription { get; set; }

        public void PerformClick()
        {
            this.CallDoClick(EventArgs.Empty);
        }

        protected virtual void OnTextChanged(EventArgs e)
        {
            EventHandler handler = this.TextChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == TextProperty)
            {
                this.OnTextChanged(EventArgs.Empty);
            }
        }
    }
}
