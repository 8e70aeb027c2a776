/*
 * Opens each remaining screen as a real form, drives it through its buttons or its protected input
 * handlers, and checks what it wrote to its controls, to the data folder or to MMain's shared
 * fields. The constructor points the program's local folder at a fresh temp folder, so the license
 * and database files land there. Dispose closes every form still open, calls RestoreMMain, and
 * releases pooled SQLite connections so the folder, with any database in it, can be deleted. Open
 * is the common way in: it shows a form and pumps messages once before a test touches the form's
 * controls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.GridArrays;
using Cynotia.ReplaceMagic.My;
using Telerik.WinControls.Enumerations;
using Xunit;

namespace Tests
{
    /// <summary>The job wizard, licence, about, calendar, database wizard, office restart, language and active documents screens
    /// (under Xvfb), driven through their own handlers. The program's data stays in a temp folder and
    /// MMain's fields are put back afterwards.</summary>
    public class RemainingScreensTests : MMainState, IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the GUID gives every test its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));

        public RemainingScreensTests()
        {
            Directory.CreateDirectory(dir);
            // The license and database tests read their files back from this folder, so the
            // override has to be set before any screen opens.
            MMain.LocalFolderOverride = dir;
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            RestoreMMain();
            // Pooled connections keep a database file open; clearing them lets the delete below
            // remove a file such as jobs.db.
            SQLiteConnection.ClearAllPools();
            // A file still held open makes the delete throw IOException; the folder is then left
            // behind and the test doesn't fail.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            // One pass of the message loop handles what Show queued, so the form is fully up
            // before the caller reads it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void JobWizard_NextMovesThroughItsPagesToTheFinish()
        {
            // Records the first page's title, then clicks Next until that button hides on the last
            // page, so the list holds every page visited, in order.
            var wizard = Open(new FrmJobWizard()).wizJob1;
            var titles = new List<string> { wizard.SelectedPage.Title };
            while (wizard.NextButton.Visible)
            {
                wizard.NextButton.PerformClick();
                titles.Add(wizard.SelectedPage.Title);
            }
            // With the default choices, Next walks through both SharePoint pages and the file
            // system page as well; no page is skipped.
            Assert.Equal(new[] { "Job Manager", "Document location", "SharePoint logon", "SharePoint location selection", "File system location",
                "Document types", "Job task", "Scan configuration", "Replacement configuration", "Notification configuration", "Job scheduler",
                "Finish job preparation" }, titles);
            // On the last page Finish takes Next's place, and a single Back returns to the
            // scheduler page.
            Assert.True(wizard.FinishButton.Visible);
            Assert.True(wizard.SelectedPage.ContentArea.Visible);
            wizard.BackButton.PerformClick();
            Assert.Equal("Job scheduler", wizard.SelectedPage.Title);
        }

        [Fact]
        public void License_AMadeUpKeyIsWrittenButLeavesTheProgramUnregisteredAfterARestart()
        {
            // Initialize runs first, so MMain's license fields start from the empty temp folder.
            MMain.Initialize();
            var license = Open(new FrmLicense());
            license.txtName.Text = "A Tester";
            license.txtEmail.Text = "a@example.invalid";
            license.txtProductID.Text = "300651715";
            license.txtPurchaseID.Text = "12345";
            license.txtPurchaseDate.Text = "2024.03.15";
            license.txtRegistrationKey.Text = "MADE-UP-KEY";
            // Register writes each field to license.dat as one Name=value line, in the order
            // checked below, clears the key box, and asks for a restart.
            license.btnRegister.PerformClick();
            Assert.Contains("restart", license.lblWrongLicense.Text);
            Assert.Equal("", license.txtRegistrationKey.Text);
            Assert.Equal(new[] { "RegistrationName=A Tester", "Email=a@example.invalid", "ProductID=300651715", "PurchaseID=12345",
                "PurchaseDate=2024.03.15", "RegistrationKey=MADE-UP-KEY" }, File.ReadAllLines(Path.Combine(dir, "license.dat")));
            // The last line of lvd.dat is today's date, formatted yyyy.MM.dd.
            Assert.Equal(DateTime.Now.ToString("yyyy.MM.dd"), File.ReadAllLines(Path.Combine(dir, "lvd.dat")).Last());
            // Until the restart the edition follows the product ID; the key itself is never accepted.
            Assert.Equal("NRM", MMain.LicenseProductID);

            // A second Initialize reads the files as a restart would. The key is loaded but not
            // accepted, so the status is Trial and the product ID reads LRM instead of the NRM
            // seen before.
            MMain.Initialize();
            Assert.Equal("Trial", MMain.LStatus);
            Assert.Equal("MADE-UP-KEY", MMain.RMSchlussel);
            Assert.Equal("LRM", MMain.LicenseProductID);
            // The about box shows the trial status and an empty edition, and a fresh license
            // screen doesn't report the program as registered.
            var about = Open(new frmAbout());
            Assert.Equal("Standard (Trial version)", about.lblLicenseStatus.Text);
            Assert.Equal("", about.lblEdition.Text);
            Assert.DoesNotContain("already registered", Open(new FrmLicense()).lblWrongLicense.Text);
        }

        [Fact]
        public void Calendar_ShowsTheMonthsDaysAndSelectDateTakesTheDayClicked()
        {
            var form = Open(new frmCalendar());
            var calendar = form.calSelectDate;
            // A day of the month shown other than today (selected at load): the dark strokes of its number in its cell.
            DateTime day = DateTime.Today.AddDays(DateTime.Today.Day < 15 ? 1 : -1);
            // The cell's pixels are every bitmap point whose hit test lands on that date, which
            // finds the cell without knowing the calendar's layout.
            var cell = new List<Point>();
            using (var bitmap = new Bitmap(calendar.Width, calendar.Height))
            {
                // DrawToBitmap renders the control as shown, so the brightness check sees the
                // drawn day number.
                calendar.DrawToBitmap(bitmap, new Rectangle(Point.Empty, calendar.Size));
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (calendar.HitTest(x, y).HitArea == MonthCalendar.HitArea.Date && calendar.HitTest(x, y).Time == day)
                            cell.Add(new Point(x, y));
                // At least one pixel in the cell darker than half brightness shows that the number
                // is actually drawn there.
                Assert.Contains(cell, p => bitmap.GetPixel(p.X, p.Y).GetBrightness() < 0.5f);
            }
            // The click goes to the mean of the cell's points, roughly its centre. OnMouseDown and
            // OnMouseUp are protected, so reflection runs them to deliver a click with no real
            // mouse.
            var click = new MouseEventArgs(MouseButtons.Left, 1, (int)cell.Average(p => p.X), (int)cell.Average(p => p.Y), 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calendar, new object[] { click });
            Assert.Equal(day, calendar.SelectedDate);
            // Select Date writes the chosen date into the main window's modification date label.
            form.btnSelectDate.PerformClick();
            Assert.Equal(day, DateTime.Parse(MyProject.Forms.frmMain.lblModificationDate.Text));
            // The default main form that received the date is disposed and cleared, so no later
            // test finds this instance.
            MyProject.Forms.frmMain.Dispose();
            MyProject.Forms.frmMain = null;
        }

        [Fact]
        public void DatabaseWizard_SQLiteWritesItsConfigurationAndTheStartCreatesTheDatabase()
        {
            var form = Open(new frmDBWizard());
            var wizard = form.rwDBConfiguration;
            // The first Next leaves the opening page. Turning SQLite on before the second Next
            // lands on page index 3, past the server page at index 2.
            wizard.NextButton.PerformClick();
            form.rbSQLite.ToggleState = ToggleState.On;
            wizard.NextButton.PerformClick();
            Assert.Same(wizard.Pages[3], wizard.SelectedPage);
            // The folder and file name make up the path checked below: dir, a backslash, then
            // jobs.db.
            form.lstFolders.Path = dir;
            form.txtSQLiteDBName.Text = "jobs.db";
            wizard.NextButton.PerformClick();
            Assert.Same(wizard.Pages[4], wizard.SelectedPage);
            // Create Database writes the configuration: DBType=2 for this SQLite path, the full
            // file name, and DBCreated=True.
            form.btnCreateDatabase.PerformClick();
            string db = dir + "\\jobs.db";
            Assert.Equal(new[] { "DBType=2", "DBName=" + db, "DBCreated=True" }, File.ReadAllLines(Path.Combine(dir, "ReplaceMagicDBConfiguration.dat")));

            // LoadDatabases reads that configuration into sqlConnectionString. A count of one on
            // ScanEntry shows the file was made with its tables.
            MMain.LoadDatabases();
            using (var connection = new SQLiteConnection(MMain.sqlConnectionString))
            {
                connection.Open();
                using (var command = new SQLiteCommand("SELECT COUNT(*) FROM ScanEntry", connection))
                    Assert.Equal(1L, command.ExecuteScalar());
            }
            Assert.True(File.Exists(Path.Combine(dir, "jobs.db")));
        }

        [Fact]
        public void DatabaseWizard_SQLServerPathWritesTheServerSettingsWithThePasswordProtected()
        {
            var form = Open(new frmDBWizard());
            var wizard = form.rwDBConfiguration;
            wizard.NextButton.PerformClick();
            // With the SQLite option left alone, two Nexts land on the server page, index 2.
            wizard.NextButton.PerformClick();
            Assert.Same(wizard.Pages[2], wizard.SelectedPage);
            // Choosing SQL Server authentication enables the user name box.
            form.rbSQLServerAuthentication.ToggleState = ToggleState.On;
            Assert.True(form.txtSQLServerUsername.Enabled);
            form.ddSQLServers.Text = "nohost";
            form.txtSQLServerUsername.Text = "user";
            form.txtSQLServerPassword.Text = "pw";
            wizard.NextButton.PerformClick();
            // From the server page, Next goes straight to page 4, past the SQLite page.
            Assert.Same(wizard.Pages[4], wizard.SelectedPage);
            form.btnCreateDatabase.PerformClick();
            string[] lines = File.ReadAllLines(Path.Combine(dir, "ReplaceMagicDBConfiguration.dat"));
            // Every line except the fifth, which holds the password, is compared exactly; this
            // path writes DBType=1 and DBAuthentication=2.
            Assert.Equal(new[] { "DBType=1", "DBServer=nohost", "DBAuthentication=2", "DBUsername=user", "DBName=ReplaceMagicDatabase", "DBCreated=True" },
                lines.Where((line, i) => i != 4));
            // The password is kept protected, not as typed.
            Assert.NotEqual("DBPassword=pw", lines[4]);
            // UnprotectText turns the stored value back into the typed password, so the program
            // can still read it.
            Assert.Equal("pw", MMain.UnprotectText(lines[4].Substring("DBPassword=".Length)));
        }

        [Fact]
        public void OfficeRestart_ClosesByItsTimer()
        {
            var form = Open(new FrmOfficeReboot());
            // appendToSummary adds the text followed by CRLF to the summary label.
            form.appendToSummary("Word restarted");
            Assert.Equal("Word restarted\r\n", form.lblSummary.Text);
            // Messages are pumped for up to five seconds so the form's timer can fire and dispose
            // it; if it is still open after that, the assert fails.
            var watch = Stopwatch.StartNew();
            while (!form.IsDisposed && watch.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ActiveDocuments_TheRowOfAnEndedDocumentStopsNoOtherDocument()
        {
            // Two documents in the shared active list. The first is ended through ClearThread
            // before its grid row is double-clicked.
            var ended = new ArrayActiveDocuments { Filename = "c:\\big1.xlsx" };
            var running = new ArrayActiveDocuments { Filename = "c:\\big2.xlsx" };
            MMain.myTSCActiveDocuments = new SynchronizedList<ArrayActiveDocuments> { ended, running };
            // A fresh queue, so the single entry checked at the end can only come from this test.
            MMain.myTSCAdditionalInfo = new ConcurrentQueue<ArrayAdditionalInfo>();
            DataGridView grid = Open(new FrmActiveDocuments()).gridActiveDocuments;
            MMain.ClearThread(ended, ended.Filename);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // OnCellDoubleClick is protected, so it is invoked by reflection on row 0, the ended
            // document's row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            // Afterwards the list keeps only the running document, and the info queue holds
            // exactly one entry, for the ended file.
            Assert.Equal(new[] { running }, MMain.myTSCActiveDocuments.ToArray());
            Assert.Equal("c:\\big1.xlsx", MMain.myTSCAdditionalInfo.Single().Document);
        }

        [Fact]
        public void FileFilter_AfterAnExtensionAlreadyTakenAsCustomTheNextDoubleClickTakesTheTypeShown()
        {
            var filter = Open(new FrmFileFilter());
            // Adds doc as a custom extension. The loop then double-clicks index 0 twice, expecting
            // the .doc type first and then the .dot type that moves up to take its place.
            filter.txtAddUserExtension.Text = "doc";
            filter.btnAddUserExtension.PerformClick();
            foreach (var expected in new[] { "Microsoft Word-Document (*.doc)", "Microsoft Word-Document (*.dot)" })
            {
                filter.lstAvailableFilters.ClearSelected();
                filter.lstAvailableFilters.SelectedIndex = 0;
                Assert.Equal(expected, filter.lstAvailableFilters.SelectedItem);
                // OnDoubleClick is protected, so reflection runs the list's double-click handling.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(filter.lstAvailableFilters, new object[] { EventArgs.Empty });
            }
            filter.btnOK.PerformClick();
            // The result lists each extension once, in order; the custom doc and the
            // double-clicked .doc type give a single .doc.
            Assert.Equal(".doc,.dot", filter.getFileFilter());
        }

        [Fact]
        public void ExportPairs_FirstOpenedOffersThePairsFileNotItsOwnSettingsFile()
        {
            var export = Open(new FrmExportSearchReplaceStrings());
            // OK with nothing chosen returns the pairs file in the all-users folder, not the
            // screen's own settings file.
            export.btnOK.PerformClick();
            Assert.Equal(MMain.ReturnLocalFolderAllUsers() + "SearchReplaceKeyPairs.txt", export.getPath());
        }

        [Fact]
        public void Localization_ShowsItsString()
        {
            var form = Open(new FrmLocalization());
            // RadButton1 puts the form's second message into the label.
            form.RadButton1.PerformClick();
            Assert.Equal("Second message", form.RadLabel1.Text);
        }
    }
}
