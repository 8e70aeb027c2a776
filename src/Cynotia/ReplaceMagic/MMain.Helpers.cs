using System;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Cynotia.ReplaceMagic.GridArrays;
using Microsoft.VisualBasic;

namespace Cynotia.ReplaceMagic
{
    public static partial class MMain
    {
        /// <summary>Set by tests to keep the program's data in a folder of their own.</summary>
        internal static string LocalFolderOverride;
        private static readonly object logSync = new object();
        private static string logFile;

        /// <summary>
        /// The program's data folder for all users (configuration, licence, databases, logs),
        /// created if missing, with a trailing separator so a bare file name can follow.
        /// </summary>
        public static string ReturnLocalFolderAllUsers()
        {
            // Company and product folders, as the code's namespace names them.
            string name = typeof(MMain).Namespace.Replace('.', Path.DirectorySeparatorChar);
            string folder = LocalFolderOverride ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), name);
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch (UnauthorizedAccessException)
            {
                // Where the all-users folder is closed to this user, the user's own one serves.
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name);
                Directory.CreateDirectory(folder);
            }
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }

        /// <summary>Lists a document that was skipped or could not be processed (bad documents grid).</summary>
        public static void BadFilesAdding(string path, string comment, string owner, string sharePointUrl = "n.a")
        {
            // A stopped document (its time, or Active Documents) is listed by whoever stopped it, not
            // by the engine's catch of the stop's ThreadAbortException on the way out.
            if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0)
                return;
            myTSCAdditionalInfo.Enqueue(new ArrayAdditionalInfo { Document = path, AdditionalInfo = comment, Owner = owner, SharePointURL = sharePointUrl });
            Interlocked.Increment(ref BadFilesCounter);
        }

        /// <summary>
        /// A processor is done with a document: its entry leaves the active documents, which frees a
        /// place for the next worker. Safe to call more than once for the same entry.
        /// </summary>
        public static void ClearThread(ArrayActiveDocuments entry, string path)
        {
            var list = myTSCActiveDocuments;
            if (list == null)
                return;
            if (entry != null)
            {
                list.Remove(entry);
                return;
            }
            foreach (var item in list.ToArray())
                if (item != null && item.Filename == path)
                {
                    list.Remove(item);
                    return;
                }
        }

        /// <summary>Stops the worker that processes the named document and drops its entry.</summary>
        public static void KillSingleRunningThreads(string filename)
        {
            var list = myTSCActiveDocuments;
            if (list == null || filename == null)
                return;
            string wanted = filename.Replace('\u00A0', ' ');
            foreach (var item in list.ToArray())
            {
                if (item == null || item.Filename == null || item.Filename.Replace('\u00A0', ' ') != wanted)
                    continue;
                Thread worker = list.OwnerOf(item);
                list.Remove(item);
                if (worker != null && worker != Thread.CurrentThread && worker.IsAlive)
                {
                    try { worker.Abort(); }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Checks whether a link's target exists. File targets are looked up relative to the
        /// document's folder (slash is "\" for folders, "/" for SharePoint); web addresses are asked
        /// with the configured method and timeout. The answer starts with "Broken link" when the
        /// target is missing.
        /// </summary>
        public static string CheckLinks(string link, string documentFolder, string slash)
        {
            if (string.IsNullOrWhiteSpace(link))
                return "Broken link (empty address)";
            string target = link.Trim().Replace('\u00A0', ' ');
            if (target.StartsWith("#"))
                return "Not checked (place in the document)";
            if (target.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase) || target.StartsWith("ftp:", StringComparison.OrdinalIgnoreCase))
                return "Not checked";

            bool isWeb = target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || target.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
            if (!isWeb && target.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                try { target = new Uri(target).LocalPath; }
                catch (UriFormatException) { return "Broken link (invalid address)"; }
            }
            else if (!isWeb)
            {
                int hash = target.IndexOf('#');
                if (hash > 0)
                    target = target.Substring(0, hash);
                bool rooted = target.StartsWith("\\") || target.StartsWith("/") || (target.Length > 1 && target[1] == ':');
                if (!rooted && !string.IsNullOrEmpty(documentFolder))
                {
                    string folder = documentFolder.TrimEnd('\\', '/');
                    target = folder + (slash ?? "\\") + target;
                    isWeb = folder.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || folder.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
                }
            }

            if (isWeb)
                return CheckUrl(target);
            string local = target.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(target) || Directory.Exists(target) || File.Exists(local) || Directory.Exists(local))
                return "OK";
            return "Broken link (not found)";
        }

        private static string CheckUrl(string url)
        {
            if (CheckURLSleep > 0)
                Thread.Sleep((int)Math.Min(CheckURLSleep, int.MaxValue));
            try
            {
                if (HTTPConnections > 0)
                    ServicePointManager.DefaultConnectionLimit = HTTPConnections;
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = string.IsNullOrEmpty(URLTypeMethod) ? "HEAD" : URLTypeMethod;
                if (request.Method == "POST")
                    request.ContentLength = 0;
                if (HTTPRequestTimeout > 0)
                    request.Timeout = (int)Math.Min(HTTPRequestTimeout, int.MaxValue);
                using (var response = (HttpWebResponse)request.GetResponse())
                    return "OK";
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse failed)
            {
                using (failed)
                    return "Broken link (HTTP " + (int)failed.StatusCode + " " + failed.StatusDescription + ")";
            }
            catch (Exception ex)
            {
                return "Broken link (" + ex.Message + ")";
            }
        }

        /// <summary>SHA-1 of the text (UTF-8) as lower-case hex: the key of a document in the links database.</summary>
        public static string sha_1(string text)
        {
            using (var sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>The text protected for this machine (DPAPI), as base64: how a password is kept in the all-users folder.</summary>
        public static string ProtectText(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.LocalMachine));
        }

        /// <summary>The text that ProtectText kept; a value it did not write (a password saved in plain text before) is taken as it is.</summary>
        public static string UnprotectText(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                return text;
            }
        }

        /// <summary>Copies the document beside itself, named with the backup extension added to its name.</summary>
        public static void BackupDocument(string backupExtension, string path)
        {
            if (string.IsNullOrEmpty(backupExtension))
                backupExtension = ".RMBackup";
            if (!backupExtension.StartsWith("."))
                backupExtension = "." + backupExtension;
            File.Copy(path, path + backupExtension, true);
            File.SetAttributes(path + backupExtension, File.GetAttributes(path + backupExtension) & ~FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Writes an error line (time, place, message) to the log in LogsLocation when logging is on;
        /// with CreateNewLogFile each start of the program gets a log file of its own. With EventLog on the
        /// line also goes to the Windows event log (where there is none, that fails unseen).
        /// </summary>
        public static void WriteToLog(string message, string a2, string a3, string source)
        {
            if (!CreateLogFile)
                return;
            try
            {
                lock (logSync)
                {
                    if (logFile == null)
                    {
                        string folder = string.IsNullOrEmpty(LogsLocation) || !Directory.Exists(LogsLocation) ? ReturnLocalFolderAllUsers() : LogsLocation;
                        if (!folder.EndsWith("\\") && !folder.EndsWith("/"))
                            folder += Path.DirectorySeparatorChar;
                        logFile = folder + (CreateNewLogFile ? "Log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt" : "Log.txt");
                    }
                    string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + source + "\t" + message;
                    if (!string.IsNullOrEmpty(a2))
                        line += "\t" + a2;
                    if (!string.IsNullOrEmpty(a3))
                        line += "\t" + a3;
                    File.AppendAllText(logFile, line + Environment.NewLine);
                    if (EventLog)
                        new EventLogWritter().LogNTEvent(line, 1, 0);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not stop the work it reports on.
            }
        }

        /// <summary>
        /// Reads the passwords file again into CPasswordsImportList, as the passwords window does:
        /// each line "open password&lt;ImportSeparator&gt;unprotect password" gives the items 2n-1 and 2n.
        /// </summary>
        public static void PasswordsListImport()
        {
            CPasswordsImportList = new Collection();
            if (string.IsNullOrEmpty(PasswordsImportFile) || !File.Exists(PasswordsImportFile) || string.IsNullOrEmpty(ImportSeparator))
                return;
            int key = 1;
            foreach (string line in File.ReadAllLines(PasswordsImportFile, Encoding.Default))
            {
                int pos = line.IndexOf(ImportSeparator, StringComparison.Ordinal);
                if (pos <= 0)
                    continue;
                CPasswordsImportList.Add(line.Substring(0, pos), key.ToString());
                CPasswordsImportList.Add(line.Substring(pos + 1), (key + 1).ToString());
                key += 2;
            }
            PasswordFileLoaded = true;
        }

        /// <summary>The password as a read-only SecureString (SharePoint credentials).</summary>
        public static SecureString GetPassword(string password)
        {
            var secure = new SecureString();
            foreach (char c in password ?? "")
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// Makes a purchase date that the current culture does not read (such as 2024.03.15,
        /// 15.03.2024 or 20240315) readable by DateTime.Parse; other text comes back as it is.
        /// </summary>
        public static string ConvertDate(string date)
        {
            string[] formats = { "yyyy.MM.dd", "yyyy.M.d", "dd.MM.yyyy", "d.M.yyyy", "yyyyMMdd", "yyyy-MM-dd", "MM/dd/yyyy", "M/d/yyyy", "dd/MM/yyyy" };
            if (DateTime.TryParseExact((date ?? "").Trim(), formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime parsed))
                return parsed.ToString(System.Globalization.CultureInfo.CurrentCulture);
            return date;
        }

        /// <summary>
        /// One part of the registration key check (five parts put together must equal the key). How
        /// a key is made is not part of this code, so no key passes: the part returned is a line
        /// break, which a key read from a line or typed into a one-line box never holds.
        /// </summary>
        public static object TestNewDocument(string value)
        {
            return "\n";
        }
    }
}
