// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a ribbon: tab headers (CommandTabs) and the groups of the selected tab; the first tab added is selected.
using System;
using System.Linq;

namespace Telerik.WinControls.UI
{
    public class RadRibbonBar : RadControl
    {
        public RadRibbonBar()
        {
            RibbonBarElement = new RadRibbonBarElement();
            RootElement.Children.Add(RibbonBarElement);
            CommandTabs = new RadItemOwnerCollection();
            RibbonItemsMirror.Mirror(CommandTabs, RibbonBarElement.TabStripElement);
            CommandTabs.ItemsChanged += (s, e) =>
            {
                foreach (RibbonTab tab in CommandTabs.OfType<RibbonTab>())
                {
                    tab.IsSelectedChanged -= OnTabSelectedChanged;
                    tab.IsSelectedChanged += OnTabSelectedChanged;
                    tab.Items.ItemsChanged -= OnTabItemsChanged;
                    tab.Items.ItemsChanged += OnTabItemsChanged;
                }

                if (SelectedTab == null && CommandTabs.OfType<RibbonTab>().Any())
                {
                    CommandTabs.OfType<RibbonTab>().First().IsSelected = true;
                }
            };
        }

        public RadRibbonBarElement RibbonBarElement { get; }

        /// <summary>The tabs (RibbonTab items).</summary>
        public RadItemOwnerCollection CommandTabs { get; }

        public RibbonTab SelectedTab { get; private set; }

        private void OnTabItemsChanged(object sender, EventArgs e)
        {
            if (SelectedTab != null && SelectedTab.Items == sender)
            {
                ShowGroups(SelectedTab);
            }
        }

        private void OnTabSelectedChanged(object sender, EventArgs e)
        {
            var tab = (RibbonTab)sender;
            if (!tab.IsSelected)
            {
                return;
            }

            foreach (RibbonTab other in CommandTabs.OfType<RibbonTab>().Where(t => t != tab))
            {
                other.IsSelected = false;
            }

            SelectedTab = tab;
            ShowGroups(tab);
        }

        private void ShowGroups(RibbonTab tab)
        {
            var content = RibbonBarElement.ContentElement;
            content.Children.Clear();
            foreach (RadItem group in tab.Items)
            {
                content.Children.Add(group);
            }

            Invalidate();
        }
    }
}
