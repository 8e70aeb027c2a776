/*
 * Tests MMain's start-up, its log, link and backup helpers, the SQLite stores behind cDBWork, and
 * ReplacementFactory's replace rules. Each test runs against a fresh temp folder that the
 * constructor sets as MMain.LocalFolderOverride. Start-up tests write configuration and licence
 * files as key=value lines and then call Initialize or LoadConfiguration. Database tests open the
 * encrypted settings database directly with the password MMain exposes, to check what cDBWork
 * wrote. Dispose restores MMain, clears the SQLite pools so no file stays open, and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.DocuHelpers;
using Cynotia.ReplaceMagic.GridArrays;
using Xunit;

namespace Tests
{
    /// <summary>MMain's start-up, helpers and databases, and the replace rules. Every test keeps
    /// the program's data in a temp folder and puts MMain's fields back afterwards.</summary>
    public class CoreTests : MMainState, IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N"));

        public CoreTests()
        {
            Directory.CreateDirectory(dir);
            MMain.LocalFolderOverride = dir;
        }

        public void Dispose()
        {
            RestoreMMain();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The defaults are a plain search (case-sensitive, not whole word, no wildcards or regex,
        /// empty pattern), so each call names only the options it tests.
        /// </summary>
        private static string R(string input, string find, string replace, bool whole = false, bool matchCase = true, bool wild = false, bool regex = false, string pattern = "")
            => new ReplacementFactory().ReplaceString(input, find, replace, whole, matchCase, wild, regex, pattern);

        [Fact]
        public void ReplaceString_FollowsTheOptions()
        {
            Assert.Equal(@"\\new\share\new.docx", R(@"\\old\share\old.docx", "old", "new"));
            // Without regex the find text and the replacement are literal: the dot matches only
            // the dot, and $1 is copied as written.
            Assert.Equal("a$1b", R("a.b", ".", "$1"));
            Assert.Equal("Old path", R("Old path", "old", "new"));
            Assert.Equal("new path", R("Old path", "old", "new", matchCase: false));
            // Without whole word the match is a substring, so the start of category changes too.
            Assert.Equal("dog dogegory", R("cat category", "cat", "dog"));
            Assert.Equal("dog category", R("cat category", "cat", "dog", whole: true));
            // The * matches only ld here, stopping at the backslash that follows, so docs
            // survives; a match running across that backslash would have removed it.
            Assert.Equal(@"d:\docs\a.xlsx", R(@"c:\old\docs\a.xlsx", @"c:\o*\", @"d:\", wild: true));
            // ? stands for one character, and every match in the input is replaced.
            Assert.Equal("X X", R("f1.txt f2.txt", "f?.txt", "X", wild: true));
            Assert.Equal("2024-03-15", R("15.03.2024", @"(\d+)\.(\d+)\.(\d+)", "$3-$2-$1", regex: true));
            // With matchCase off, the upper-case X finds the lower-case x.
            Assert.Equal("X", R("x", "X", "X", matchCase: false, regex: true));
            // The pattern box limits the pair to text it matches.
            Assert.Equal("http://a/old", R("http://a/old", "old", "new", regex: true, pattern: "^file:"));
            Assert.Equal("file://a/new", R("file://a/old", "old", "new", regex: true, pattern: "^file:"));
            string input = "nothing here";
            // Assert.Same shows that when nothing matches, the very input instance comes back.
            Assert.Same(input, R(input, "zzz", "y", whole: true, matchCase: false));
            Assert.Null(R(null, "a", "b"));
        }

        [Fact]
        public void StartUp_ReadsTheConfigurationAndRefusesTheKey()
        {
            // Lines in the format FrmConfigurationTabbed WriteData writes (ConfigurationScreenTests saves through the screen itself).
            File.WriteAllLines(Path.Combine(dir, "ReplaceMagicConfiguration.dat"), new[]
            {
                "PasswordUnprotect=secret", "ChangeReadOnlyDocuments=True", "SkipFilelinkChangeLonger255=True", "ContinueReplacements=False",
                "FileExportType=Unicode", "URLTypeMethod=GET", "FileSize=3", "CheckURLSleep=250", "NumberOfThreads=8", "MaxMemory=400",
                "SPQueryRowCount=2000", "HTTPRequestTimeout=1500", "LogsLocation=" + dir, "ImportSeparator=|", "FDImportDelimiter=,",
                "RestartOfficeApplicationsAfterProcessing=True", "MaxDocumentProcessingTime=notanumber"
            });
            // The licence file carries a key that start-up refuses: the key and product ID are
            // still read into RMSchlussel and SPID, while the status stays Trial and the product
            // ID LRM.
            File.WriteAllLines(Path.Combine(dir, "license.dat"), new[]
            {
                "RegistrationName=A", "Email=a@b", "ProductID=300651715", "PurchaseID=1", "PurchaseDate=2024.03.15", "RegistrationKey=ANYKEY"
            });

            MMain.Initialize();

            Assert.Equal("secret", MMain.PasswordUnprotect);
            Assert.True(MMain.ChangeReadOnlyDocuments);
            Assert.True(MMain.SkipFileLinkChangeLonger255);
            Assert.False(MMain.ContinueReplacements);
            Assert.Equal("Unicode", MMain.FileExportType);
            Assert.Equal("GET", MMain.URLTypeMethod);
            Assert.Equal(3, MMain.FileSize);
            Assert.Equal(250L, MMain.CheckURLSleep);
            Assert.Equal((short)2000, MMain.SPQueryRowCount);
            Assert.Equal("|", MMain.ImportSeparator);
            // A value that is not a number falls back to 180.
            Assert.Equal(180, MMain.MaxDocumentProcessingTime);
            // Standard edition: one thread and 100 MB whatever the file says.
            Assert.Equal(1, MMain.NumberOfThreads);
            Assert.Equal(100, MMain.MaxMemory);
            Assert.Equal("ANYKEY", MMain.RMSchlussel);
            Assert.Equal("300651715", MMain.SPID);
            Assert.Equal("Trial", MMain.LStatus);
            Assert.Equal("LRM", MMain.LicenseProductID);
            Assert.Empty(MMain.myTSCFindDocuments);
        }

        [Fact]
        public void StartUp_KeepsTheProfessionalSettingsAtTheirStandardValuesInTheStandardEdition()
        {
            // Saved while the licence window had switched the edition, before the restart checked the key.
            File.WriteAllLines(Path.Combine(dir, "ReplaceMagicConfiguration.dat"), new[]
            {
                "CheckBrokenLinks=True", "HyperlinkExists=True", "UltraFastScan=True", "FrequentRefresh=True", "EventLog=True",
                "SkipTempFiles=True", "SuppressWarnings=True", "MultiplePasswords=True", "PushExport=5"
            });

            MMain.Initialize();
            Assert.Equal("LRM", MMain.LicenseProductID);
            // new bool[9] is nine false values; PushExport counts as off only at 100, so the ninth
            // item checks that it kept 100 rather than the file's 5.
            Assert.Equal(new bool[9], new[] { MMain.CheckBrokenLinks, MMain.HyperlinkExists, MMain.UltraFastScan, MMain.FrequentRefresh, MMain.EventLog,
                MMain.SkipTempFiles, MMain.SuppressWarnings, MMain.MultiplePasswords, MMain.PushExport != 100 });

            // With the product ID set to NRM, reloading the same file keeps the values it holds.
            MMain.LicenseProductID = "NRM";
            MMain.LoadConfiguration();
            Assert.True(MMain.CheckBrokenLinks && MMain.EventLog && MMain.MultiplePasswords && MMain.PushExport == 5);
        }

        [Fact]
        public void WriteToLog_WithTheEventLogOnWritesTheLogFileAndGoesOn()
        {
            // The event log is a Professional option: the edition is set here, behind the licence check.
            MMain.LicenseProductID = "NRM";
            File.WriteAllLines(Path.Combine(dir, "ReplaceMagicConfiguration.dat"), new[] { "CreateLogFile=True", "EventLog=True" });
            // LoadConfiguration is used rather than Initialize, because start-up sets the product
            // ID to LRM, as the test above shows.
            MMain.LoadConfiguration();
            Assert.True(MMain.EventLog);
            // There is no Windows event log here: its entry fails, and the log file still gets the line.
            MMain.WriteToLog("Document could not be opened", "a.docx", "", "Scan");
            // Single shows that exactly one line was written; EndsWith skips the line's leading
            // fields and checks the last three, tab-separated: Scan, the message and the file
            // name.
            Assert.EndsWith("\tScan\tDocument could not be opened\ta.docx", File.ReadAllLines(Path.Combine(dir, "Log.txt")).Single());
        }

        [Fact]
        public void Databases_SaveSearchPairsAndPasswordProtectedLogons()
        {
            MMain.Initialize();
            var db = new cDBWork();
            db.AddSearchReplaceString(Environment.UserName, "set1", "old", "new");
            db.AddConnectionData("http://127.0.0.1/site", 3, "user", "pw");
            // Adding the same logon a second time still leaves one row, as the COUNT below shows.
            db.AddConnectionData("http://127.0.0.1/site", 3, "user", "pw");
            db.UpdateScanEntry(@"c:\docs", 1);

            // The settings database opens with MMain.ProcessingStarter as its password, appended
            // to the base connection string.
            using (var cn = new SQLiteConnection(MMain.sqlConnMainSettings + "Password=" + MMain.ProcessingStarter))
            {
                cn.Open();
                using (var cmd = new SQLiteCommand("SELECT SaveName, SearchString, ReplaceString FROM SearchAndReplace", cn))
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("set1|old|new", r.GetString(0) + "|" + r.GetString(1) + "|" + r.GetString(2));
                }
                using (var cmd = new SQLiteCommand("SELECT COUNT(*), MAX(Password) FROM SharePointLogon", cn))
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1L, r.GetInt64(0));
                    // Inside the encrypted database the logon password is stored as given.
                    Assert.Equal("pw", r.GetString(1));
                }
            }
            // The settings file is encrypted: without the password it is not a database.
            Assert.ThrowsAny<SQLiteException>(() =>
            {
                // The query sits inside the lambda because the error may come only when the file
                // is first read, not at Open.
                using (var cn = new SQLiteConnection(MMain.sqlConnMainSettings))
                {
                    cn.Open();
                    new SQLiteCommand("SELECT COUNT(*) FROM SearchAndReplace", cn).ExecuteScalar();
                }
            });
            // ReadScanEntry returns the number and the path joined by a pipe.
            Assert.Equal("1|" + @"c:\docs", db.ReadScanEntry());
        }

        [Fact]
        public void Databases_ASettingThatCannotBeSavedSaysSo()
        {
            MMain.Initialize();
            var db = new cDBWork();
            // The last argument is the connection-string suffix with the password; a wrong one
            // makes the write throw rather than pass silently.
            db.InsertUpdateConfiguration("Theme", "Dark", "1", "Password=" + MMain.ProcessingStarter);
            Assert.Equal("Dark", db.ReadSettings("Theme", "Password=" + MMain.ProcessingStarter).SettingText);
            Assert.ThrowsAny<Exception>(() => db.InsertUpdateConfiguration("Theme", "Light", "1", "Password=wrong"));
        }

        [Fact]
        public void SetDBPassword_EncryptsAPlainDatabase()
        {
            string file = Path.Combine(dir, "plain.db");
            using (var cn = new SQLiteConnection("Data Source=" + file + ";Version=3;"))
            {
                cn.Open();
                new SQLiteCommand("CREATE TABLE t (v TEXT); INSERT INTO t VALUES ('x');", cn).ExecuteNonQuery();
            }
            // Clearing the pools releases the plain connection's hold on the file before
            // SetDBPassword opens it.
            SQLiteConnection.ClearAllPools();
            new cDBWork().SetDBPassword(file, "pass1");
            using (var cn = new SQLiteConnection("Data Source=" + file + ";Version=3;Password=pass1"))
            {
                cn.Open();
                // The row survives the encryption and is readable with the new password.
                Assert.Equal("x", new SQLiteCommand("SELECT v FROM t", cn).ExecuteScalar());
            }
        }

        [Fact]
        public void BadFilesAndActiveDocuments()
        {
            MMain.Initialize();
            MMain.BadFilesCounter = 0;
            // The path holds a non-breaking space; for a local path the SharePoint URL is recorded
            // as n.a.
            MMain.BadFilesAdding("c:\\a\u00A0b.docx", "Document password protected", "owner");
            var bad = Assert.Single(MMain.myTSCAdditionalInfo);
            Assert.Equal("Document password protected", bad.AdditionalInfo);
            Assert.Equal("n.a", bad.SharePointURL);
            Assert.Equal(1, MMain.BadFilesCounter);

            var entry = new ArrayActiveDocuments { Filename = "c:\\x.docx" };
            MMain.myTSCActiveDocuments.Add(entry);
            MMain.ClearThread(entry, "c:\\x.docx");
            // A second ClearThread for an entry that is already gone does not throw, and the list
            // stays empty.
            MMain.ClearThread(entry, "c:\\x.docx");
            Assert.Empty(MMain.myTSCActiveDocuments);

            // A worker that hangs on a document is stopped by name.
            var started = new ManualResetEventSlim();
            var worker = new Thread(() =>
            {
                // The entry is added from inside the worker, on the thread that is to be stopped;
                // started ensures it exists before the kill.
                MMain.myTSCActiveDocuments.Add(new ArrayActiveDocuments { Filename = "c:\\my\u00A0doc.xlsx" });
                started.Set();
                Thread.Sleep(Timeout.Infinite);
            }) { IsBackground = true };
            worker.Start();
            Assert.True(started.Wait(5000));
            // The name passed has a normal space where the stored one has a non-breaking space,
            // yet it still finds the entry; Join within 5 s shows the worker ended.
            MMain.KillSingleRunningThreads("c:\\my doc.xlsx");
            Assert.True(worker.Join(5000));
            Assert.Empty(MMain.myTSCActiveDocuments);
        }

        [Fact]
        public void BackupDocument_CopiesBesideTheDocument()
        {
            string doc = Path.Combine(dir, "report.docx");
            File.WriteAllText(doc, "content");
            // The source is read-only, and the second call, made with the backup already present,
            // must not throw.
            File.SetAttributes(doc, FileAttributes.ReadOnly);
            MMain.BackupDocument(".RMBackup", doc);
            MMain.BackupDocument(".RMBackup", doc);
            Assert.Equal("content", File.ReadAllText(doc + ".RMBackup"));
            // Directory.Delete fails on a read-only file with an error that Dispose does not
            // catch, so the attribute is reset.
            File.SetAttributes(doc, FileAttributes.Normal);
        }

        [Fact]
        public void CheckLinks_LocalFiles()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "target.txt"), "x");
            // A relative link is joined to the base folder with the given separator.
            Assert.Equal("OK", MMain.CheckLinks("sub\\target.txt", dir, "\\"));
            // The fragment after # is dropped before the file is checked.
            Assert.Equal("OK", MMain.CheckLinks("sub\\target.txt#part", dir, "\\"));
            Assert.Equal("OK", MMain.CheckLinks(new Uri(Path.Combine(dir, "sub", "target.txt")).AbsoluteUri, "", "\\"));
            Assert.StartsWith("Broken link", MMain.CheckLinks("sub\\missing.txt", dir, "\\"));
            // An empty link counts as broken.
            Assert.StartsWith("Broken link", MMain.CheckLinks("", dir, "\\"));
        }

        [Fact]
        public void CheckLinks_WebAddressOnLoopback()
        {
            // A random port between 20000 and 40000 lowers the chance of clashing with another
            // listener.
            int port = new Random().Next(20000, 40000);
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var methods = new List<string>();
            var server = new Thread(() =>
            {
                // The server answers exactly the two requests below and then ends, which lets Join
                // succeed.
                for (int i = 0; i < 2; i++)
                {
                    var ctx = listener.GetContext();
                    methods.Add(ctx.Request.HttpMethod);
                    // Only /ok gets 200; any other path gets 404.
                    ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/ok" ? 200 : 404;
                    ctx.Response.Close();
                }
            }) { IsBackground = true };
            server.Start();
            try
            {
                MMain.URLTypeMethod = "GET";
                MMain.HTTPRequestTimeout = 5000;
                Assert.Equal("OK", MMain.CheckLinks("http://127.0.0.1:" + port + "/ok", "", "\\"));
                // missing is joined to the base with / to give /docs/missing, which the server
                // answers with 404.
                Assert.StartsWith("Broken link (HTTP 404", MMain.CheckLinks("missing", "http://127.0.0.1:" + port + "/docs", "/"));
                Assert.True(server.Join(5000));
                // Both requests used GET, as URLTypeMethod asks.
                Assert.Equal(new[] { "GET", "GET" }, methods);
            }
            finally
            {
                // Closing in finally frees the port even when an assert fails.
                listener.Close();
            }
        }
    }
}
