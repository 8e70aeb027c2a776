using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Cynotia.ReplaceMagic.GridArrays;
using Microsoft.VisualBasic;

[assembly: InternalsVisibleTo("Tests")]

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The program's shared state: settings, licence data, run counters, the result queues that the
    /// document processors fill and the windows show, and the helpers every part uses. The start-up
    /// (MMain.Startup.cs) fills it; the helpers are in MMain.Helpers.cs.
    /// </summary>
    public static partial class MMain
    {
        // Counters per document type (documents and sizes are long, links and changes int).
        public static long ExcelCounter, ExcelSizeCounter, LNKCounter, LNKSizeCounter, OneNoteCounter,
            OneNoteSizeCounter, PDFCounter, PDFSizeCounter, PowerpointCounter, PowerpointSizeCounter, ProjectCounter,
            ProjectSizeCounter, TextCounter, TextSizeCounter, VisioCounter, VisioSizeCounter, WordCounter,
            WordSizeCounter;
        public static int ExcelHyperlinksCounter, ExcelLinkSourcesCounter, ExcelOLECounter, ExcelOtherChanges,
            ExcelPivotCounter, LNKOtherChanges, OneNoteHyperlinksCounter, OneNoteOtherChanges, PDFHyperlinksCounter,
            PDFOtherChanges, PowerPointHyperlinksCounter, PowerPointOLECounter, PowerPointOtherChanges,
            ProjectHyperlinksCounter, ProjectOLECounter, ProjectOtherChanges, TextHyperlinksCounter, TextOtherChanges,
            VisioHyperlinksCounter, VisioOtherChanges, WordHyperlinksCounter, WordLinkSourcesCounter, WordOLECounter,
            WordOtherChanges;

        // Document age statistics (counts and sizes per age bucket of the created/accessed/modified dates).
        public static long Above48MonthsCounterAccessed, Above48MonthsCounterCreated, Above48MonthsCounterModified,
            Above48MonthsSizeAccessed, Above48MonthsSizeCreated, Above48MonthsSizeModified, To12MonthsCounterAccessed,
            To12MonthsCounterCreated, To12MonthsCounterModified, To12MonthsSizeAccessed, To12MonthsSizeCreated,
            To12MonthsSizeModified, To1MonthCounterAccessed, To1MonthCounterCreated, To1MonthCounterModified,
            To1MonthSizeAccessed, To1MonthSizeCreated, To1MonthSizeModified, To24MonthsCounterAccessed,
            To24MonthsCounterCreated, To24MonthsCounterModified, To24MonthsSizeAccessed, To24MonthsSizeCreated,
            To24MonthsSizeModified, To2MonthsCounterAccessed, To2MonthsCounterCreated, To2MonthsCounterModified,
            To2MonthsSizeAccessed, To2MonthsSizeCreated, To2MonthsSizeModified, To2WeeksCounterAccessed,
            To2WeeksCounterCreated, To2WeeksCounterModified, To2WeeksSizeAccessed, To2WeeksSizeCreated,
            To2WeeksSizeModified, To36MonthsCounterAccessed, To36MonthsCounterCreated, To36MonthsCounterModified,
            To36MonthsSizeAccessed, To36MonthsSizeCreated, To36MonthsSizeModified, To3MonthsCounterAccessed,
            To3MonthsCounterCreated, To3MonthsCounterModified, To3MonthsSizeAccessed, To3MonthsSizeCreated,
            To3MonthsSizeModified, To48MonthsCounterAccessed, To48MonthsCounterCreated, To48MonthsCounterModified,
            To48MonthsSizeAccessed, To48MonthsSizeCreated, To48MonthsSizeModified, To6MonthsCounterAccessed,
            To6MonthsCounterCreated, To6MonthsCounterModified, To6MonthsSizeAccessed, To6MonthsSizeCreated,
            To6MonthsSizeModified;

        // Run totals.
        public static int BadFilesCounter, BrokenLinksCounterGlobal, LinkID, LoopCounter, SearchReplaceProblemCounter, TotalDocumentsFound;
        public static string SearchReplaceProblem = "";
        public static string StartFolder = "";
        public static bool StartSubFolders;
        public static DateTime StartProcessing, EndProcessing;
        /// <summary>Processing time in seconds, as text (the summaries convert it in place).</summary>
        public static string TotalProcessingTime = "0";

        // Result queues, filled by the document processors from their worker threads.
        public static SynchronizedList<ArrayActiveDocuments> myTSCActiveDocuments = new SynchronizedList<ArrayActiveDocuments>();
        public static ConcurrentQueue<ArrayFindDocuments> myTSCFindDocuments = new ConcurrentQueue<ArrayFindDocuments>();
        public static ConcurrentQueue<ArrayHyperlinks> myTSCHyperlinks = new ConcurrentQueue<ArrayHyperlinks>();
        public static ConcurrentQueue<ArrayLinkSources> myTSCLinkSources = new ConcurrentQueue<ArrayLinkSources>();
        public static ConcurrentQueue<ArrayOLEObjects> myTSCOLE = new ConcurrentQueue<ArrayOLEObjects>();
        public static ConcurrentQueue<ArrayPivotTables> myTSCPivotTables = new ConcurrentQueue<ArrayPivotTables>();
        public static ConcurrentQueue<ArraySearchReplace> myTSCSearchReplace = new ConcurrentQueue<ArraySearchReplace>();
        /// <summary>Skipped and failed documents (rows of the bad documents grid), added by BadFilesAdding.</summary>
        public static ConcurrentQueue<ArrayAdditionalInfo> myTSCAdditionalInfo = new ConcurrentQueue<ArrayAdditionalInfo>();

        // Current rows of the merged report export.
        public static ArrayFindDocuments ExportFindDocuments;
        public static ArrayHyperlinks ExportHyperlinks;
        public static ArrayLinkSources ExportLinkSources;
        public static ArrayOLEObjects ExportOLE;
        public static ArrayPivotTables ExportPivot;

        // Settings (ReplaceMagicConfiguration.dat), with the defaults that the configuration window falls back to.
        public static bool AutoConvert, ChangeReadOnlyDocuments, CheckBrokenLinks, ContinueReplacements, CreateLogFile,
            CreateNewLogFile, DocsAgeStats, EnableFiltering, EnforceMemoryCleanup, EventLog, ExtraLogInfo, FileOwnerShow,
            FirstLog, FrequentRefresh, HyperlinkExists, IncludeTemplateName, IncludeTemplatePath, InvalidXMLCharacters,
            KeepLastModificationDate, ListDocumentsConsole, ListFoldersConsole, LongPathOpen, MultiplePasswords,
            RemoveExcelSharing, RereadConfiguration, SaveVisioInNewFormat, ShowReplacementSummary, ShowScanningSummary,
            ShowWindowsShortcutsInHyperlinksTab, SkipEmptyHyperlinks, SkipFileLinkChangeLonger255, SkipOfflineDocuments,
            SkipPDFTextToDisplay, SkipTempFiles, SPAddRMFields, SPAllSharePointLibraries, SPDisableForceCheckOut,
            SPEnforceCheckIn, SPKeepContentApproval, SPKeepPublishStatus, SPLastAccessedDate, SPLastModifiedDate,
            SPReplaceMagicCheckOut, SPRequireVersioning, SPThrottlingOff, SuppressWarnings, UltraFastScan,
            UpdateReadFoldersStatus;
        public static bool RestartOfficeApplicationsAfterProcessing = true;
        public static int AutoPauseAfter, AutoPauseDuration, Language;
        public static int DashboardTime = 1, FileSize = 1, PBAlignment = 2, SPVersioningType = 2;
        public static int HTTPConnections = 2, MaxDocumentProcessingTime = 180, MaxMemory = 100, NumberOfThreads = 1, maxThreads = 1;
        public static int PushExport = 100, ReadFoldersRefresh = 1000, RereadConfigurationDocuments = 1000, SPThrottleSleepTime = 1000, WaitToFinish = 3;
        public static long CheckURLSleep, FileToSkipSize, HTTPRequestTimeout;
        public static short SPQueryRowCount = 5000;
        public static string CheckURLType = "WinHTTPRequest", URLTypeMethod = "HEAD", FileExportType = "ASCII", ExtraLogType = "CSV";
        public static string ImportSeparator = ";", FDImportDelimiter = ";", LogsLocation = "";
        public static string PasswordOpen = "", PasswordUnprotect = "", PasswordsImportFile = "";

        // SharePoint state.
        public static string claimsDomain = "", claimsIDPLD = "", claimsSTS = "";
        public static bool SharePointAddCancelled;
        public static Microsoft.SharePoint.Client.ClientContext mainCtx;
        public static SharePointCollection spData = new SharePointCollection();
        public static Collection sPointCollection = new Collection();
        public static Collection sSelectedSharePointNodes = new Collection();
        public static List<string> sSharePointFilesClean = new List<string>();

        // Databases (connection strings built at start-up) and the password of the protected ones.
        public static string sqlConnectionString, sqlConnMainSettings, sqlConnScanEntry, sqlConnSharePointLogon;
        public static string ProcessingStarter = "d7Kq2-Vx9Lm4-Rt6Pw";

        // Identity and licence. ApplicationID 300651715 is the edition that handles every document
        // type the processors here take (Office, text files, shortcuts, OneNote).
        public static string ApplicationID = "300651715";
        /// <summary>The product's name in window captions: the last part of the code's namespace.</summary>
        public static string AppProductName = typeof(MMain).Namespace.Substring(typeof(MMain).Namespace.LastIndexOf('.') + 1);
        public static string RMDocName = "", LEDate = "", LPID = "", SPID = "", LPDD = "", LicDatV = "";
        public static string RMSchlussel = "N/A";
        public static string LStatus = "Trial";
        public static string LicenseProductID = "LRM";

        // Search and replace options (the search window sets them).
        /// <summary>Search/replace pairs, 1-based: item 2n-1 is the find text, item 2n its replacement.</summary>
        public static Collection C = new Collection();
        /// <summary>Imported passwords: item 2n-1 opens a document, item 2n unprotects it.</summary>
        public static Collection CPasswordsImportList = new Collection();
        public static Collection SF = new Collection();
        public static bool bolExcludeHyperlinks, bolHyperlinksOnly, bolRemovePathFromHyperlink, PasswordFileLoaded, ReplacePreview;
        public static bool inAuthor, inCategory, inComments, inCompany, inCreator, inCustomDocumentProperties, inDesc,
            inKeywords, inLastAuthor, inLastSavedBy, inManager, inSubject, inTemplate, inTitle;
        public static int intLinkType = 1;
        public static string strBackupExtension = ".RMBackup";

        // Hand-over between the dialogs and the main window.
        public static Collection EF = new Collection();
        public static Collection FF = new Collection();
        public static int ExcludeFilesFolders;
        public static bool ExportPairs, frmFoundFilesOK, frmScanFoldersSubfolders, ImportPairs, ReportViewMerged, ReportViewSplit, SearchDone, SkipFirstRow;
        public static IEnumerable mvConnections = new Collection(), mvHyperlinks = new Collection(), mvOLE = new Collection(), mvPivot = new Collection();

        // Switches that nothing in the windows sets.
        public static bool CheckForUpdates, DBWizardTest, ImportOn, NotificationWizardTest, PrepareForMigration, SkipFilesWithoutLinks, TryCatchInfo;
    }
}
