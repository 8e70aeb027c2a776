// Part of the stand-in for the UI library: a page view on a tab control: it switches pages, shows
// its items down the left side in backstage mode, and leaves out the pages whose item is hidden.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly List<RadPageViewPage> pages = new List<RadPageViewPage>();
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();
        private readonly RadPageViewBackstageElement backstageElement = new RadPageViewBackstageElement();
        private ControlRootElement root;
        private PageViewMode viewMode = PageViewMode.Strip;
        private bool showing;

        public event EventHandler SelectedPageChanged;

        public RadPageView()
        {
            // The tabs show their text as it is given ("Search&Replace"): the tab control's own drawing takes "&" as a mnemonic.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, stripElement));

        /// <summary>
        /// Only Backstage is told apart here. Every other mode, such as the library's Stack,
        /// Outlook or ExplorerBar, gets the strip element and tabs along the top.
        /// </summary>
        public RadPageViewElement ViewElement => viewMode == PageViewMode.Backstage ? (RadPageViewElement)backstageElement : stripElement;

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        /// <summary>
        /// This list is read-only, so adding or removing through it throws. In the library, Pages
        /// is a collection with Add and Remove, while here pages join only by being added as
        /// controls (OnControlAdded).
        /// </summary>
        public IList<RadPageViewPage> Pages => pages.AsReadOnly();

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public RadPageViewPage DefaultPage { get; set; }

        public PageViewMode ViewMode
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                Alignment = value == PageViewMode.Backstage ? TabAlignment.Left : TabAlignment.Top;
                RootElement.Children.Clear();
                RootElement.Children.Add(ViewElement);
            }
        }

        public PageViewItemSizeMode ItemSizeMode
        {
            get { return ViewElement.ItemSizeMode; }
            set { ViewElement.ItemSizeMode = value; }
        }

        public Color PageBackColor { get; set; }

        public bool AllowShowFocusCues { get; set; }

        /// <summary>The space around the pages (the tab control's own Padding is the tabs' inner space).</summary>
        public new Padding Padding { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!showing && e.Control is RadPageViewPage page && !pages.Contains(page))
            {
                pages.Add(page);
                page.Owner = this;
                if (!PageBackColor.IsEmpty) page.BackColor = PageBackColor;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (!showing && e.Control is RadPageViewPage page && pages.Remove(page)) page.Owner = null;
        }

        // Puts back, in their order, the pages whose item is visible and takes out the others.
        internal void ShowVisiblePages()
        {
            var selected = SelectedTab;
            showing = true;
            try
            {
                var visible = pages.Where(p => p.Item.Visibility == ElementVisibility.Visible).ToList();
                foreach (var page in pages.Where(p => !visible.Contains(p) && TabPages.Contains(p)).ToList()) TabPages.Remove(page);
                for (int i = 0; i < visible.Count; i++)
                    if (TabPages.Count <= i || TabPages[i] != visible[i])
                    {
                        if (TabPages.Contains(visible[i])) TabPages.Remove(visible[i]);
                        TabPages.Insert(i, visible[i]);
                    }
            }
            finally
            {
                showing = false;
            }
            if (selected != null && TabPages.Contains(selected)) SelectedTab = selected;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            var bounds = e.Bounds;
            var state = e.Graphics.Save();
            if (Alignment == TabAlignment.Left)
            {
                e.Graphics.TranslateTransform(bounds.Left, bounds.Bottom);
                e.Graphics.RotateTransform(-90);
                bounds = new Rectangle(0, 0, bounds.Height, bounds.Width);
            }
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(TabPages[e.Index].Text, e.Font, SystemBrushes.ControlText, new Rectangle(bounds.X + base.Padding.X - 1, bounds.Y, bounds.Width, bounds.Height), format);
            e.Graphics.Restore(state);
        }

        public virtual void BeginInit() { }

        public virtual void EndInit()
        {
            if (DefaultPage != null && TabPages.Contains(DefaultPage)) SelectedTab = DefaultPage;
        }
    }
}
