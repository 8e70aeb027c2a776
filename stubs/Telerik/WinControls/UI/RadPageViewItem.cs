// Part of the stand-in for the UI library: a page's item (its tab); hiding or collapsing it takes
// the page out of the page view until it is made visible again.
namespace Telerik.WinControls.UI
{
    public class RadPageViewItem : LightVisualElement
    {
        internal RadPageViewItem(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == VisibilityProperty) Page.Owner?.ShowVisiblePages();
        }
    }
}
