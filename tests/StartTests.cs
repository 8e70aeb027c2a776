/*
 * Drives the program's start-up from a test. Each test instance points MMain at its own temporary
 * folder in the constructor, then calls MyApplication.Start, shows the form it returns and checks
 * what was built. The previous LocalFolderOverride is captured by a field initializer before the
 * constructor replaces it. Dispose disposes and clears the shared frmMain instance, puts the
 * override back and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.My;
using Xunit;

namespace Tests
{
    /// <summary>The program's start: the splash while MMain starts up, then the main window.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Named with a new GUID, so each test instance gets a folder of its own for local
        /// settings.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the value from before
        /// the override is replaced, ready for Dispose to restore.
        /// </summary>
        private readonly string savedFolder = MMain.LocalFolderOverride;

        public StartTests()
        {
            Directory.CreateDirectory(dir);
            MMain.LocalFolderOverride = dir;
        }

        public void Dispose()
        {
            MyProject.Forms.frmMain?.Dispose();
            MyProject.Forms.frmMain = null;
            MMain.LocalFolderOverride = savedFolder;
            // Only an IOException is swallowed: a file still held open leaves the folder behind
            // instead of failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void StartShowsTheSplashThenTheMainWindowWithItsSevenGrids()
        {
            var main = MyApplication.Start();
            // Start returns while the splash is still open; Single fails if there is no splash or
            // more than one.
            var splash = Application.OpenForms.OfType<frmSplashNew>().Single();
            Assert.True(splash.Visible);
            Assert.Same(MyProject.Forms.frmMain, main);
            main.Show();
            // One pass of the message loop after showing the main window; the test expects the
            // splash to be disposed by the end of it.
            Application.DoEvents();
            Assert.True(splash.IsDisposed);
            Assert.NotNull(MMain.myTSCFindDocuments);
            var f = (frmMain)main;
            var grids = new[] { f.gridFindDocuments, f.gridHyperlinks, f.gridOLELinks, f.gridLinkSources, f.gridPivotTables, f.gridSearchReplace, f.gridAdditionalInfo };
            // The counts are in the same order as the grids array, from 16 columns for found
            // documents down to 4 for additional info.
            Assert.Equal(new[] { 16, 11, 11, 12, 10, 6, 4 }, grids.Select(g => g.Columns.Count));
            // A grid passes if it is visible, or if its parent sits on the results page view,
            // where grids on unselected pages are not visible.
            Assert.All(grids, g => Assert.True(g.Visible || f.pvResults.Controls.Contains(g.Parent)));
            Assert.Equal("Document", f.gridFindDocuments.Columns[1].Name);
        }

        [Fact]
        public void EveryEntryOfTheMainMenuOpensItsScreen()
        {
            var main = (frmMain)MyApplication.Start();
            main.Show();
            var opened = new List<Form>();
            EventHandler close = (s, e) =>
            {
                // Idle is raised while a modal form's own loop waits. Each visible modal form
                // other than the main window is recorded and closed, so PerformClick can return.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x != main && x.Visible && x.Modal).ToList())
                {
                    opened.Add(form);
                    form.Close();
                }
            };
            Application.Idle += close;
            try
            {
                // Every drop-down item under each top-level menu is clicked, except the two left
                // out by text. The casts need every item to be a ToolStripMenuItem, or the
                // enumeration throws.
                foreach (var item in main.mnuMain.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()).Where(i => i.Text != "Scan" && i.Text != "Match View..."))
                {
                    int before = opened.Count;
                    item.PerformClick();
                    // Each click must add at least one newly opened modal form.
                    Assert.True(opened.Count > before, item.Text + " opened nothing");
                }
            }
            finally
            {
                Application.Idle -= close;
                // A closed modal screen is only hidden: disposed here, before the main window, or its finalizer fails.
                opened.ForEach(form => form.Dispose());
            }
            Assert.Contains(opened, form => form is FrmConfigurationTabbed);
            Assert.Contains(opened, form => form is frmReportViewSelector);
        }
    }
}
