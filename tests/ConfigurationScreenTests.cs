/*
 * Drives the configuration screen headlessly and checks that settings saved through its handlers
 * reach the configuration file in a per-test temp folder. It also checks that MMain.Initialize
 * reads them back and that the reopened screen shows them. Each test opens the screen with Open,
 * edits controls, clicks Save and pumps messages. Meanwhile a timer started in the constructor
 * closes every other open form and records its caption in messages, so the asserts can check which
 * notices appeared.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Telerik.WinControls.Enumerations;
using Xunit;

namespace Tests
{
    /// <summary>The configuration screen (under Xvfb): settings changed through its handlers are
    /// saved to the configuration file and read back at start-up. MMain's fields are put back
    /// afterwards.</summary>
    public class ConfigurationScreenTests : MMainState, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder, and
        /// the asserts expect exactly one *Configuration.dat file in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through the UI message loop, which a modal notice keeps
        /// pumping, so it can close the notice while the handler that showed it is still waiting.
        /// </summary>
        private readonly Timer dismiss = new Timer { Interval = 50 };

        public ConfigurationScreenTests()
        {
            Directory.CreateDirectory(dir);
            MMain.LocalFolderOverride = dir;
            // The screen's notices are modal message boxes: note their captions and close them.
            dismiss.Tick += (s, e) =>
            {
                // Any open form other than the screen counts as a notice; ToList copies the set
                // first because closing a form changes Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmConfigurationTabbed)).ToList())
                {
                    messages.Add(box.Text);
                    box.Close();
                }
            };
            dismiss.Start();
        }

        public void Dispose()
        {
            dismiss.Dispose();
            RestoreMMain();
            // Pooled SQLite connections can keep files in the folder open, so the pools are
            // cleared before the delete; an IOException from the delete is ignored rather than
            // failing the test.
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static FrmConfigurationTabbed Open()
        {
            var form = new FrmConfigurationTabbed();
            // Show is modeless and returns at once; DoEvents lets the load handlers run so the
            // controls hold the stored settings before the test reads them.
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void SavedSettings_AreReadBackAtStartUpAndShown()
        {
            // Set before Open so the screen's load sees this product ID.
            MMain.LicenseProductID = "NRM";
            var form = Open();
            Assert.Equal(ToggleState.On, form.rbHEAD.ToggleState);
            Assert.Equal("3", form.txtWaitToFinish.Text);
            // Extra log info needs the log file: its handler turns it back off.
            form.chkExtraLogInfo.ToggleState = ToggleState.On;
            Assert.Equal(ToggleState.Off, form.chkExtraLogInfo.ToggleState);
            form.chkCreateLogFile.ToggleState = ToggleState.On;
            form.chkExtraLogInfo.ToggleState = ToggleState.On;
            form.rbExtraLogTypeRTF.ToggleState = ToggleState.On;
            form.rbFileTypeExportUnicode.ToggleState = ToggleState.On;
            form.rbDashboardTimeHours.ToggleState = ToggleState.On;
            form.rbGET.ToggleState = ToggleState.On;
            // Keeping approval needs check-out and versioning: its handler turns both on.
            form.chkSPKeepContentApproval.ToggleState = ToggleState.On;
            Assert.True(form.groupVersioning.Enabled);
            form.rbMinorVersion.ToggleState = ToggleState.On;
            form.txtWaitToFinish.Text = "7";
            form.txtAutoPauseAfter.Text = "10";
            // A pause duration of 0 is not kept: after the restart MMain and the reopened screen
            // both hold 5.
            form.txtAutoPauseDuration.Text = "0";
            form.txtImportSeparator.Text = "|";
            form.btnSave.PerformClick();
            Application.DoEvents();
            // Saving closes the screen, and the timer has closed a notice whose caption ends in
            // Configuration Saved.
            Assert.True(form.IsDisposed);
            Assert.Contains(messages, m => m.EndsWith("Configuration Saved"));
            string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*Configuration.dat").Single());
            Assert.Contains("ExtraLogInfo=True", lines);
            // Only KeepContentApproval was clicked; its handler's change to versioning is what
            // writes SPRequireVersioning=True.
            Assert.Contains("SPRequireVersioning=True", lines);

            // Initialize must still read this test's folder, since the asserts below check values
            // that exist only in the file just saved.
            RestoreMMain("LocalFolderOverride");
            MMain.Initialize();
            Assert.Equal("RTF", MMain.ExtraLogType);
            Assert.Equal("Unicode", MMain.FileExportType);
            Assert.Equal("GET", MMain.URLTypeMethod);
            // The Hours choice reads back as 3 and the minor-version choice as 1.
            Assert.Equal(3, MMain.DashboardTime);
            Assert.Equal(1, MMain.SPVersioningType);
            Assert.True(MMain.SPRequireVersioning && MMain.SPKeepContentApproval);
            Assert.Equal(7, MMain.WaitToFinish);
            Assert.Equal(5, MMain.AutoPauseDuration);
            Assert.Equal("|", MMain.ImportSeparator);

            form = Open();
            Assert.Equal(ToggleState.On, form.chkExtraLogInfo.ToggleState);
            Assert.Equal(ToggleState.On, form.rbExtraLogTypeRTF.ToggleState);
            Assert.Equal(ToggleState.Off, form.rbExtraLogTypeCSV.ToggleState);
            Assert.Equal(ToggleState.On, form.rbFileTypeExportUnicode.ToggleState);
            Assert.Equal(ToggleState.On, form.rbGET.ToggleState);
            Assert.Equal(ToggleState.On, form.rbDashboardTimeHours.ToggleState);
            Assert.Equal(ToggleState.On, form.rbMinorVersion.ToggleState);
            Assert.Equal(ToggleState.On, form.chkSPKeepContentApproval.ToggleState);
            Assert.Equal("5", form.txtAutoPauseDuration.Text);
            Assert.Equal("|", form.txtImportSeparator.Text);
            form.Close();
        }

        [Fact]
        public void SavedDocumentPasswords_AreNotInTheFileInPlainTextAndAreReadBack()
        {
            var form = Open();
            // The checks below show the file holds neither password as written, yet Initialize
            // recovers both, so start-up reverses whatever form they are stored in.
            form.txtPasswordOpen.Text = "open-pw";
            form.txtPasswordUnprotect.Text = "unprotect-pw";
            form.btnSave.PerformClick();
            Application.DoEvents();
            string text = File.ReadAllText(Directory.GetFiles(dir, "*Configuration.dat").Single());
            Assert.DoesNotContain("open-pw", text);
            Assert.DoesNotContain("unprotect-pw", text);

            RestoreMMain("LocalFolderOverride");
            MMain.Initialize();
            Assert.Equal("open-pw", MMain.PasswordOpen);
            Assert.Equal("unprotect-pw", MMain.PasswordUnprotect);
        }

        [Fact]
        public void SaveWithATimeoutAbove32767_KeepsItAndTheSettingsAfterIt()
        {
            var form = Open();
            // 60000 is above 32767, the largest 16-bit integer; the separator checks that saving
            // carries on to other settings.
            form.txtHTTPRequestTimeout.Text = "60000";
            form.txtImportSeparator.Text = "|";
            form.btnSave.PerformClick();
            Application.DoEvents();
            Assert.Contains(messages, m => m.EndsWith("Configuration Saved"));
            string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*Configuration.dat").Single());
            Assert.Contains("HTTPRequestTimeout=60000", lines);
            Assert.Contains("ImportSeparator=|", lines);
            Assert.Equal(60000L, MMain.HTTPRequestTimeout);
        }

        [Fact]
        public void SaveWhereTheFileCannotBeWritten_SaysSoAndKeepsTheSettings()
        {
            // A first save creates the configuration file so its exact name can be found.
            Open().btnSave.PerformClick();
            Application.DoEvents();
            // The configuration file's name taken by a folder.
            string file = Directory.GetFiles(dir, "*Configuration.dat").Single();
            File.Delete(file);
            Directory.CreateDirectory(file);
            // Clearing drops the first save's Configuration Saved caption, so the check below sees
            // only the second save.
            messages.Clear();
            var form = Open();
            form.chkCreateLogFile.ToggleState = ToggleState.On;
            form.btnSave.PerformClick();
            Application.DoEvents();
            Assert.Contains(messages, m => m.EndsWith("Security Limitation"));
            Assert.DoesNotContain(messages, m => m.EndsWith("Configuration Saved"));
            // The failed save leaves MMain as it was: the log-file option turned on in the screen
            // is not applied.
            Assert.False(MMain.CreateLogFile);
        }
    }
}
