using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Cynotia.ReplaceMagic.GridArrays;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    public static partial class MMain
    {
        /// <summary>The keys that the configuration window writes (FrmConfigurationTabbed WriteData), each the name of its setting.</summary>
        private static readonly string[] ConfigurationKeys =
        {
            "PasswordUnprotect", "ChangeReadOnlyDocuments", "SkipEmptyHyperlinks", "SkipOfflineDocuments", "SkipPDFTextToDisplay",
            "UpdateReadFoldersStatus", "ContinueReplacements", "SkipFileLinkChangeLonger255", "CheckBrokenLinks", "SaveVisioInNewFormat",
            "LongPathOpen", "FileOwnerShow", "IncludeTemplateName", "IncludeTemplatePath", "HyperlinkExists",
            "ShowWindowsShortcutsInHyperlinksTab", "UltraFastScan", "FrequentRefresh", "EventLog", "SkipTempFiles", "ListFoldersConsole",
            "ListDocumentsConsole", "RemoveExcelSharing", "AutoConvert", "FileExportType", "CheckURLType", "URLTypeMethod", "FileSize",
            "PBAlignment", "DashboardTime", "SPVersioningType", "PasswordOpen", "CreateLogFile", "ExtraLogInfo", "CheckForUpdates",
            "InvalidXMLCharacters", "CreateNewLogFile", "ExtraLogType", "LogsLocation", "AutoPauseAfter", "AutoPauseDuration",
            "NumberOfThreads", "FileToSkipSize", "RereadConfigurationDocuments", "RereadConfiguration", "MaxMemory", "Language",
            "WaitToFinish", "MaxDocumentProcessingTime", "HTTPConnections", "CheckURLSleep", "SPThrottleSleepTime", "SPQueryRowCount",
            "HTTPRequestTimeout", "ReadFoldersRefresh", "PushExport", "KeepLastModificationDate", "RestartOfficeApplicationsAfterProcessing",
            "SuppressWarnings", "SPKeepContentApproval", "SPKeepPublishStatus", "SPAddRMFields", "SPThrottlingOff", "SPLastAccessedDate",
            "SPLastModifiedDate", "SPRequireVersioning", "SPDisableForceCheckOut", "SPEnforceCheckIn", "SPReplaceMagicCheckOut",
            "SPAllSharePointLibraries", "EnforceMemoryCleanup", "ShowScanningSummary", "DocsAgeStats", "ShowReplacementSummary",
            "EnableFiltering", "MultiplePasswords", "PasswordsImportFile", "ImportSeparator", "FDImportDelimiter"
        };

        /// <summary>
        /// The program's start-up, before the main window opens: the licence, the settings, the
        /// databases and empty result queues.
        /// </summary>
        public static void Initialize()
        {
            myTSCActiveDocuments = new SynchronizedList<ArrayActiveDocuments>();
            myTSCFindDocuments = new ConcurrentQueue<ArrayFindDocuments>();
            myTSCHyperlinks = new ConcurrentQueue<ArrayHyperlinks>();
            myTSCLinkSources = new ConcurrentQueue<ArrayLinkSources>();
            myTSCOLE = new ConcurrentQueue<ArrayOLEObjects>();
            myTSCPivotTables = new ConcurrentQueue<ArrayPivotTables>();
            myTSCSearchReplace = new ConcurrentQueue<ArraySearchReplace>();
            myTSCAdditionalInfo = new ConcurrentQueue<ArrayAdditionalInfo>();
            LoadLicense();
            LoadConfiguration();
            LoadDatabases();
        }

        private static Dictionary<string, string> ReadKeyFile(string fileName)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(fileName))
                return values;
            foreach (string line in File.ReadAllLines(fileName))
            {
                int pos = line.IndexOf('=');
                if (pos > 0)
                    values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1);
            }
            return values;
        }

        /// <summary>
        /// Reads license.dat (written by the licence window) and checks the registration key. The
        /// program runs as a trial while the check fails; the edition stays Standard until the
        /// licence window registers one.
        /// </summary>
        public static void LoadLicense()
        {
            string folder = ReturnLocalFolderAllUsers();
            var values = ReadKeyFile(folder + "license.dat");
            string Value(string key, string missing) => values.TryGetValue(key, out string text) ? text : missing;
            RMDocName = Value("RegistrationName", "");
            LEDate = Value("Email", "");
            SPID = Value("ProductID", "");
            LPID = Value("PurchaseID", "");
            LPDD = Value("PurchaseDate", "");
            RMSchlussel = Value("RegistrationKey", "N/A");
            string key = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(
                TestNewDocument(LPID), TestNewDocument(LEDate)), TestNewDocument(RMDocName)), TestNewDocument(SPID)), TestNewDocument(LPDD)));
            LStatus = Operators.CompareString(key, RMSchlussel, false) == 0 ? "Registered" : "Trial";
            LicenseProductID = "LRM";
            if (File.Exists(folder + "lvd.dat"))
            {
                string[] dates = File.ReadAllLines(folder + "lvd.dat");
                if (dates.Length > 0)
                    LicDatV = dates[dates.Length - 1];
            }
        }

        /// <summary>
        /// Reads ReplaceMagicConfiguration.dat (Key=Value lines, as the configuration window writes
        /// them; the two document passwords protected, or plain from an older file) into the settings.
        /// A missing file or key keeps the default; the Standard edition's limits apply whatever the
        /// file says.
        /// </summary>
        public static void LoadConfiguration()
        {
            var values = ReadKeyFile(ReturnLocalFolderAllUsers() + "ReplaceMagicConfiguration.dat");
            foreach (string name in ConfigurationKeys)
            {
                if (!values.TryGetValue(name, out string text))
                    continue;
                if (name == "PasswordUnprotect" || name == "PasswordOpen")
                    text = UnprotectText(text);
                FieldInfo field = typeof(MMain).GetField(name, BindingFlags.Public | BindingFlags.Static);
                try
                {
                    field.SetValue(null, Convert.ChangeType(text.Trim(), field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
                catch (Exception)
                {
                    // A value that does not fit its setting leaves the setting as it was.
                }
            }
            // The options that the configuration window refuses in the Standard edition keep its values there.
            if (LicenseProductID != "NRM")
            {
                NumberOfThreads = 1;
                MaxMemory = 100;
                CheckBrokenLinks = HyperlinkExists = UltraFastScan = FrequentRefresh = EventLog = SkipTempFiles = SuppressWarnings = MultiplePasswords = false;
                PushExport = 100;
            }
            maxThreads = NumberOfThreads;
            if (string.IsNullOrEmpty(LogsLocation) || !Directory.Exists(LogsLocation))
                LogsLocation = ReturnLocalFolderAllUsers();
            if (MultiplePasswords)
                PasswordsListImport();
        }

        /// <summary>
        /// Builds the connection strings from ReplaceMagicDBConfiguration.dat (database name; SQLite
        /// only) and creates the tables that the program reads but never creates: MainSettings,
        /// SearchAndReplace and SharePointLogon in the password-protected settings database, ScanEntry
        /// with its one row in the main database.
        /// </summary>
        public static void LoadDatabases()
        {
            string folder = ReturnLocalFolderAllUsers();
            var values = ReadKeyFile(folder + "ReplaceMagicDBConfiguration.dat");
            if (!values.TryGetValue("DBName", out string dbName) || string.IsNullOrWhiteSpace(dbName))
                dbName = "ReplaceMagicDatabase.db";
            if (!Path.IsPathRooted(dbName))
                dbName = folder + dbName;
            sqlConnectionString = "Data Source=" + dbName + ";Version=3;";
            sqlConnScanEntry = sqlConnectionString;
            sqlConnMainSettings = "Data Source=" + folder + "Settings.db;Version=3;";
            sqlConnSharePointLogon = sqlConnMainSettings;
            try
            {
                RunScript(sqlConnMainSettings + "Password=" + ProcessingStarter, "SettingsSchema.sql");
                RunScript(sqlConnScanEntry, "ScanEntrySchema.sql");
            }
            catch (Exception ex)
            {
                WriteToLog(ex.Message, "", "", "Start - databases");
            }
        }

        private static void RunScript(string connectionString, string script)
        {
            string sql;
            using (var stream = typeof(MMain).Assembly.GetManifestResourceStream(script))
            using (var reader = new StreamReader(stream))
                sql = reader.ReadToEnd();
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }
    }
}
