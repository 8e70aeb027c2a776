// Part of the stand-in for the UI library: a wizard that shows one page's content area at a time,
// with a header and Back/Next/Finish/Cancel/Help buttons; Next and Back raise events a handler may cancel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Derives from a plain Windows Forms Panel here, whereas the library's wizard is one of its
    /// own RadControl types built from elements; this stub also draws only one look, a header band
    /// over ordinary pages and a side band for welcome and completion pages, while the library has
    /// more than one wizard mode.
    /// </summary>
    public class RadWizard : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 81, WelcomeTop = 56, SideWidth = 150, CommandHeight = 48;
        private WizardPage selectedPage;

        public RadWizard()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Pages = new WizardPageCollection(this);
            BackButton = AddButton("< Back", (s, e) => Navigate(-1, Previous));
            NextButton = AddButton("Next >", (s, e) => Navigate(1, Next));
            FinishButton = AddButton("Finish", (s, e) => Finish?.Invoke(this, EventArgs.Empty));
            CancelButton = AddButton("Cancel", (s, e) => Cancel?.Invoke(this, EventArgs.Empty));
            HelpButton = AddButton("Help", (s, e) => Help?.Invoke(this, EventArgs.Empty));
        }

        public event WizardCancelEventHandler Next;
        public event WizardCancelEventHandler Previous;
        public event EventHandler Finish;
        public event EventHandler Cancel;
        public event EventHandler Help;
        public event EventHandler SelectedPageChanged;

        public WizardPageCollection Pages { get; }
        public WizardWelcomePage WelcomePage { get; set; }
        public WizardCompletionPage CompletionPage { get; set; }
        public Image PageHeaderIcon { get; set; }

        /// <summary>
        /// Each button is a separate Windows Forms Button child control here; in the library they
        /// are elements drawn inside the wizard's command area.
        /// </summary>
        public Button BackButton { get; }
        public Button NextButton { get; }
        public Button FinishButton { get; }
        public Button CancelButton { get; }
        public Button HelpButton { get; }

        public WizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                // Changing the page raises only SelectedPageChanged here, with empty arguments.
                // The library's wizard first raises a SelectedPageChanging event that a handler
                // can cancel, and passes the previous and new pages.
                if (value == selectedPage) return;
                selectedPage = value;
                PerformLayout();
                Invalidate();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SelectNextPage()
        {
            int i = Pages.IndexOf(selectedPage);
            if (i + 1 < Pages.Count) SelectedPage = Pages[i + 1];
        }

        public void SelectPreviousPage()
        {
            int i = Pages.IndexOf(selectedPage);
            if (i > 0) SelectedPage = Pages[i - 1];
        }

        // The handler may move to another page itself; unless it cancels, the wizard then steps on from there.
        private void Navigate(int step, WizardCancelEventHandler handler)
        {
            var args = new WizardCancelEventArgs();
            handler?.Invoke(this, args);
            if (args.Cancel) return;
            if (step > 0) SelectNextPage();
            else SelectPreviousPage();
        }

        private Button AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Size = new Size(90, 28), FlatStyle = FlatStyle.System };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private bool IsOuterPage(WizardPage page) => page is WizardWelcomePage || page is WizardCompletionPage;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (HelpButton == null) return;
            var page = selectedPage;
            foreach (var other in Pages)
                if (other.ContentArea != null) other.ContentArea.Visible = other == page;
            int index = Pages.IndexOf(page);
            BackButton.Enabled = index > 0;
            NextButton.Visible = !(page is WizardCompletionPage) && index < Pages.Count - 1;
            FinishButton.Visible = !NextButton.Visible;
            int x = Width - 10, y = Height - CommandHeight + 10;
            foreach (var button in new[] { HelpButton, CancelButton, FinishButton, NextButton, BackButton })
            {
                if (!button.Visible) continue;
                x -= button.Width + 6;
                button.Location = new Point(x, y);
            }
            if (page?.ContentArea == null) return;
            page.ContentArea.Bounds = IsOuterPage(page)
                ? new Rectangle(SideWidth, WelcomeTop, Width - SideWidth, Height - WelcomeTop - CommandHeight)
                : new Rectangle(0, HeaderHeight, Width, Height - HeaderHeight - CommandHeight);
            page.ContentArea.BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var page = selectedPage;
            if (page == null) return;
            var g = e.Graphics;
            g.DrawLine(SystemPens.ControlDark, 0, Height - CommandHeight, Width, Height - CommandHeight);
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                if (IsOuterPage(page))
                {
                    g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, SideWidth, Height - CommandHeight);
                    TextRenderer.DrawText(g, page.Title, bold, new Rectangle(SideWidth + 10, 10, Width - SideWidth - 20, WelcomeTop - 10), ForeColor, TextFormatFlags.WordBreak);
                    return;
                }
                g.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
                g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
                int textWidth = Width - 30 - (PageHeaderIcon == null ? 0 : PageHeaderIcon.Width);
                TextRenderer.DrawText(g, page.Title, bold, new Rectangle(15, 10, textWidth, 22), ForeColor, TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(g, page.Header, Font, new Rectangle(30, 34, textWidth - 15, HeaderHeight - 38), ForeColor, TextFormatFlags.WordBreak);
                if (PageHeaderIcon != null) g.DrawImage(PageHeaderIcon, Width - PageHeaderIcon.Width - 10, (HeaderHeight - PageHeaderIcon.Height) / 2);
            }
        }

        public virtual void BeginInit() { }

        public virtual void EndInit()
        {
            PerformLayout();
        }
    }
}
