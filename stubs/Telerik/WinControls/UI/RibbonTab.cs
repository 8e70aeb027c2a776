// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a ribbon tab; its header is clicked to show its groups.
using System;

namespace Telerik.WinControls.UI
{
    public class RibbonTab : RadButtonElement
    {
        private bool isSelected;

        public RibbonTab()
        {
            Items = new RadItemOwnerCollection();
        }

        public event EventHandler IsSelectedChanged;

        /// <summary>The tab's groups.</summary>
        public RadItemOwnerCollection Items { get; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    IsSelectedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            IsSelected = true;
        }
    }
}
