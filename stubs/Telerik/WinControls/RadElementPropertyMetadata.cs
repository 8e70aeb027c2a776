// Part of the stand-in for the UI library: property metadata whose options tell an element what to re-layout or repaint.
namespace Telerik.WinControls
{
    public class RadElementPropertyMetadata : RadPropertyMetadata
    {
        public RadElementPropertyMetadata()
        {
        }

        public RadElementPropertyMetadata(object defaultValue)
            : base(defaultValue)
        {
        }

        public RadElementPropertyMetadata(object defaultValue, ElementPropertyOptions options)
            : base(defaultValue, options)
        {
        }

        public bool AffectsMeasure
        {
            get { return (this.Options & (ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.InvalidatesLayout)) != 0; }
        }

        public bool AffectsArrange
        {
            get { return (this.Options & (ElementPropertyOptions.AffectsArrange | ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.InvalidatesLayout)) != 0; }
        }

        public bool AffectsParentMeasure
        {
            get { return (this.Options & ElementPropertyOptions.AffectsParentMeasure) != 0; }
        }

        public bool AffectsParentArrange
        {
            get { return (this.Options & ElementPropertyOptions.AffectsParentArrange) != 0; }
        }

        public bool AffectsDisplay
        {
            get { return (this.Options & ElementPropertyOptions.AffectsDisplay) != 0; }
        }
    }
}
