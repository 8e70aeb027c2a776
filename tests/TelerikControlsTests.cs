/*
 * Exercises the UI control classes that the screens are built from. Most tests create a throwaway
 * Form and check toggle events, grid binding, wizard and page switching, and VB6-style folder and
 * file lists. Two tests drive real application screens, and those screens change MMain's static
 * fields. Those two tests snapshot the fields through reflection first and write them back in a
 * finally block, so later tests see the old values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The UI library stand-in's controls as the screens rely on them (run under Xvfb).</summary>
    public class TelerikControlsTests
    {
        /// <summary>
        /// Bound as the grid's data source. Its public properties become the grid's columns, with
        /// Filename first, as the index-0 cell check relies on.
        /// </summary>
        public class Doc
        {
            public string Filename { get; set; }
            public string Owner { get; set; }
        }

        [Fact]
        public void CheckBoxAndRadioButtonsRaiseToggleStateChanged()
        {
            using (var form = new Form())
            {
                var check = new RadCheckBox();
                // Starts on, so that turning b on shows that radio buttons with the same parent
                // turn each other off.
                var a = new RadRadioButton { ToggleState = ToggleState.On };
                var b = new RadRadioButton();
                form.Controls.AddRange(new Control[] { check, a, b });
                var seen = new List<string>();
                check.ToggleStateChanged += (s, e) => seen.Add("check " + e.ToggleState);
                a.ToggleStateChanged += (s, e) => seen.Add("a " + e.ToggleState);
                b.ToggleStateChanged += (s, e) => seen.Add("b " + e.ToggleState);

                // Set in code, not by a click, and the event must still be raised.
                check.ToggleState = ToggleState.On;
                b.ToggleState = ToggleState.On;

                Assert.True(check.Checked);
                // b turning on switched a off, and a's handler saw that as an Off change.
                Assert.Equal(ToggleState.Off, a.ToggleState);
                Assert.Contains("check On", seen);
                Assert.Contains("a Off", seen);
                Assert.Contains("b On", seen);
            }
        }

        [Fact]
        public void GridShowsItsBoundListAsDataRows()
        {
            using (var form = new Form())
            {
                var grid = new RadGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = new List<Doc> { new Doc { Filename = "a.docx", Owner = "ann" }, new Doc { Filename = "b.xlsx", Owner = "bob" } };
                // Columns are generated when DataSource is set, so they can be looked up by
                // property name straight away.
                grid.Columns["Owner"].HeaderText = "Document owner";
                GridViewCellEventArgs clicked = null;
                grid.CellDoubleClick += (s, e) => clicked = e;

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { "a.docx", "b.xlsx" }, grid.Rows.Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal("bob", grid.Rows[1].Cells[grid.Columns["Owner"].Index].Value);
                // An unknown column name throws KeyNotFoundException instead of returning null.
                Assert.Throws<KeyNotFoundException>(() => grid.Columns["Size"]);
                // Binding makes the first data row current; its ToString is the row type's full
                // name.
                Assert.Equal("Telerik.WinControls.UI.GridViewDataRowInfo", grid.CurrentRow.ToString());
                // Setting the source back to null clears every row.
                grid.DataSource = null;
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void WizardStepsThroughItsPagesUnlessNextIsCancelled()
        {
            using (var form = new Form())
            {
                var wizard = new RadWizard { Dock = DockStyle.Fill };
                var pages = new WizardPage[] { new WizardWelcomePage(), new WizardPage(), new WizardPage(), new WizardCompletionPage() };
                foreach (var page in pages)
                {
                    // Each page's content panel is also added as a child of the wizard. The
                    // panel's Visible flag then shows which page is current.
                    page.ContentArea = new Panel();
                    wizard.Controls.Add(page.ContentArea);
                    wizard.Pages.Add(page);
                }
                form.Controls.Add(wizard);
                form.Show();
                bool cancel = false;
                // The lambda reads cancel each time Next is raised, so changing the local later
                // changes the outcome of the following click.
                wizard.Next += (s, e) => e.Cancel = cancel;

                wizard.NextButton.PerformClick();
                Assert.Same(pages[1], wizard.SelectedPage);
                Assert.True(pages[1].ContentArea.Visible);
                Assert.False(pages[0].ContentArea.Visible);
                cancel = true;
                wizard.NextButton.PerformClick();
                // A cancelled Next leaves the selection on the same page.
                Assert.Same(pages[1], wizard.SelectedPage);
                wizard.BackButton.PerformClick();
                Assert.Same(pages[0], wizard.SelectedPage);
                // Setting the completion page directly hides Next and shows Finish in its place.
                wizard.SelectedPage = pages[3];
                Assert.False(wizard.NextButton.Visible);
                Assert.True(wizard.FinishButton.Visible);
            }
        }

        [Fact]
        public void PageViewSwitchesPagesAndLeavesOutHiddenOnes()
        {
            using (var form = new Form())
            {
                var view = new RadPageView();
                var pages = new[] { new RadPageViewPage { Text = "one" }, new RadPageViewPage { Text = "two" }, new RadPageViewPage { Text = "three" } };
                view.Controls.AddRange(pages);
                form.Controls.Add(view);
                form.Show();
                int changes = 0;
                // Selecting a page through the property raises SelectedPageChanged exactly once.
                view.SelectedPageChanged += (s, e) => changes++;

                view.SelectedPage = pages[2];
                Assert.Equal(1, changes);
                // Hiding a page's item drops its tab from TabPages but leaves the selection alone.
                // Making it visible again puts the tab back in its original place.
                pages[1].Item.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                Assert.Equal(new[] { "one", "three" }, view.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.Same(pages[2], view.SelectedPage);
                pages[1].Item.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                Assert.Equal(new[] { "one", "two", "three" }, view.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                // Changing the view mode replaces the first child element with a backstage
                // element.
                view.ViewMode = PageViewMode.Backstage;
                Assert.IsType<RadPageViewBackstageElement>(view.GetChildAt(0));
            }
        }

        [Fact]
        public void DocumentPropertiesScreenSelectsAllThroughItsSwitch()
        {
            // Picks MMain's public bool fields whose names are 'in' followed by an upper-case
            // letter. Later the test expects exactly 14 of them.
            var flags = typeof(Cynotia.ReplaceMagic.MMain).GetFields().Where(f => f.FieldType == typeof(bool) && f.Name.StartsWith("in") && char.IsUpper(f.Name[2])).ToList();
            var saved = flags.Select(f => f.GetValue(null)).ToList();
            try
            {
                // All are cleared first, so any that end up true were set by the screen.
                flags.ForEach(f => f.SetValue(null, false));
                using (var form = new Cynotia.ReplaceMagic.FrmDocProperties())
                {
                    form.Show();
                    // Turning the all switch on and pressing OK must set every one of the flags in
                    // MMain.
                    form.tglAll.Value = true;
                    form.btnOK.PerformClick();
                }
                // The count is checked after the run, so adding or renaming a matching field fails
                // here rather than passing silently.
                Assert.Equal(14, flags.Count);
                Assert.All(flags, f => Assert.True((bool)f.GetValue(null), f.Name));
            }
            finally
            {
                // Restores by index, which matches the order of the saved list.
                for (int i = 0; i < flags.Count; i++) flags[i].SetValue(null, saved[i]);
            }
        }

        [Fact]
        public void SearchAndReplaceScreenHandsOnItsPairs()
        {
            // Snapshots every writable static field of MMain, public or not. Readonly and const
            // fields are skipped because SetValue cannot restore them.
            var fields = typeof(Cynotia.ReplaceMagic.MMain).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral).ToList();
            var saved = fields.Select(f => f.GetValue(null)).ToList();
            string dir = Path.Combine(Path.GetTempPath(), "search-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Cynotia.ReplaceMagic.MMain.LocalFolderOverride = dir;
                // These settings are in place before the screen is created, and the finally block
                // restores them along with the other fields.
                Cynotia.ReplaceMagic.MMain.SuppressWarnings = true;
                Cynotia.ReplaceMagic.MMain.LicenseProductID = "NRM";
                using (var form = new Cynotia.ReplaceMagic.FrmSearchMore())
                {
                    form.Show();
                    form.txtSearchFor.Text = "old.docx";
                    form.txtReplaceWith.Text = "new.docx";
                    // The add button takes in the pair. OK later hands it to MMain.C as two
                    // consecutive items, the find text first and then the replacement.
                    form.btnAddStrings.PerformClick();
                    form.chkHyperlinks.ToggleState = ToggleState.On;
                    form.btnOK.PerformClick();

                    // Checking hyperlinks enables the hyperlinks-only option.
                    Assert.True(form.chkHyperlinksOnly.Enabled);
                    // OK hides the form rather than disposing it, so its getters can still be read
                    // afterwards.
                    Assert.False(form.Visible);
                    Assert.True(form.getOfficeHyperlinks());
                    Assert.False(form.Canceled());
                }
                Assert.Equal(new object[] { "old.docx", "new.docx" }, Cynotia.ReplaceMagic.MMain.C.Cast<object>().ToArray());
            }
            finally
            {
                for (int i = 0; i < fields.Count; i++) fields[i].SetValue(null, saved[i]);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FolderListsShowRealFoldersAndFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vb6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "b"));
            Directory.CreateDirectory(Path.Combine(dir, "a"));
            File.WriteAllText(Path.Combine(dir, "x.txt"), "");
            File.WriteAllText(Path.Combine(dir, "y.doc"), "");
            try
            {
                var folders = new DirListBox { Path = dir };
                // Pattern is a semicolon-separated list of masks. With only x.txt and y.doc in the
                // folder, only x.txt matches.
                var files = new FileListBox { Pattern = "*.txt;*.docx", Path = dir };

                // In DirList, -1 is the current folder, -2 its parent, and 0 upward are the
                // subfolders. 'a' comes first here although 'b' was created first.
                Assert.Equal(dir, folders.get_DirList(-1));
                Assert.Equal(Path.GetDirectoryName(dir), folders.get_DirList(-2));
                Assert.Equal(Path.Combine(dir, "a"), folders.get_DirList(0));
                Assert.Equal(2, folders.DirListCount);
                folders.DirListIndex = 1;
                Assert.Equal(Path.Combine(dir, "b"), folders.get_DirList(folders.DirListIndex));
                Assert.Equal(new object[] { "x.txt" }, files.Items.Cast<object>().ToArray());
                // Pointing the file list at a folder that does not exist throws
                // DirectoryNotFoundException.
                Assert.Throws<DirectoryNotFoundException>(() => files.Path = Path.Combine(dir, "none"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
