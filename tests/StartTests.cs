using System;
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
        private readonly string dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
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
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void StartShowsTheSplashThenTheMainWindowWithItsSevenGrids()
        {
            var main = MyApplication.Start();
            var splash = Application.OpenForms.OfType<frmSplashNew>().Single();
            Assert.True(splash.Visible);
            Assert.Same(MyProject.Forms.frmMain, main);
            main.Show();
            Application.DoEvents();
            Assert.True(splash.IsDisposed);
            Assert.NotNull(MMain.myTSCFindDocuments);
            var f = (frmMain)main;
            var grids = new[] { f.gridFindDocuments, f.gridHyperlinks, f.gridOLELinks, f.gridLinkSources, f.gridPivotTables, f.gridSearchReplace, f.gridAdditionalInfo };
            Assert.Equal(new[] { 16, 11, 11, 12, 10, 6, 4 }, grids.Select(g => g.Columns.Count));
            Assert.All(grids, g => Assert.True(g.Visible || f.pvResults.Controls.Contains(g.Parent)));
            Assert.Equal("Document", f.gridFindDocuments.Columns[1].Name);
        }
    }
}
