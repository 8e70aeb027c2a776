// Stands in for the SharePoint server behind the client library (Microsoft.SharePoint.Client): a site URL
// maps to a local folder. The environment variable SHAREPOINT_FOLDER names a folder holding one folder per
// host name, so http://intranet/sites/team is SHAREPOINT_FOLDER/intranet/sites/team and every
// server-relative URL resolves below the host's folder. A folder holding a file ".web" is a web (its first
// line is the title); the URL a context is opened with is always one. Any other folder below a web is a
// document library. A library's settings and its files' state (check-out, version, moderation, editor) are
// kept in its ".library" file (lines: file path or *, field, value); copies of versions in ".versions".
// Names starting with "." are never listed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Microsoft.SharePoint.Client
{
    internal static class LocalSites
    {
        internal static readonly object Sync = new object();

        internal static bool Hidden(string path) => Path.GetFileName(path).StartsWith(".");

        internal static string HostFolder(Uri site)
        {
            string root = Environment.GetEnvironmentVariable("SHAREPOINT_FOLDER");
            string host = root == null ? null : Path.Combine(root, site.Host);
            if (host == null || !Directory.Exists(host))
                throw new WebException("The remote name could not be resolved: '" + site.Host + "'", WebExceptionStatus.NameResolutionFailure);
            return host;
        }

        internal static string Disk(Uri site, string serverRelativeUrl)
        {
            string path = HostFolder(site);
            foreach (string part in serverRelativeUrl.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                path = Path.Combine(path, part);
            return path;
        }

        internal static WebException NotFound() =>
            new WebException("The remote server returned an error: (404) Not Found.", WebExceptionStatus.ProtocolError);

        internal static bool IsWeb(string folder) => System.IO.File.Exists(Path.Combine(folder, ".web"));

        /// <summary>The folder of the library holding the item at path: the folder below the nearest web
        /// above it (the web's own folder for a file lying directly in it). The context's web and the host
        /// folder count as webs, and so do the folders above the context's web.</summary>
        internal static string LibraryOf(string hostFolder, string webFolder, string path)
        {
            string host = Path.GetFullPath(hostFolder).TrimEnd(Path.DirectorySeparatorChar);
            string web = Path.GetFullPath(webFolder).TrimEnd(Path.DirectorySeparatorChar);
            bool Web(string folder) => folder == null || folder == host || folder == web || web.StartsWith(folder + Path.DirectorySeparatorChar) || IsWeb(folder);
            string library = Path.GetDirectoryName(Path.GetFullPath(path));
            if (Web(library))
                return library;
            while (!Web(Path.GetDirectoryName(library)))
                library = Path.GetDirectoryName(library);
            return library;
        }

        internal static string RelativeTo(string folder, string path) =>
            Path.GetFullPath(path).Substring(Path.GetFullPath(folder).Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');

        internal static Dictionary<string, Dictionary<string, string>> ReadState(string library)
        {
            var state = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            string file = Path.Combine(library, ".library");
            if (System.IO.File.Exists(file))
                foreach (string line in System.IO.File.ReadAllLines(file))
                {
                    string[] cols = line.Split('\t');
                    if (cols.Length == 3)
                        Fields(state, cols[0])[cols[1]] = cols[2];
                }
            return state;
        }

        internal static void WriteState(string library, Dictionary<string, Dictionary<string, string>> state)
        {
            System.IO.File.WriteAllLines(Path.Combine(library, ".library"),
                state.SelectMany(s => s.Value.Select(f => s.Key + "\t" + f.Key + "\t" + (f.Value ?? "").Replace("\t", " ").Replace("\n", " "))));
        }

        internal static Dictionary<string, string> Fields(Dictionary<string, Dictionary<string, string>> state, string key)
        {
            if (!state.TryGetValue(key, out var fields))
                state[key] = fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return fields;
        }

        internal static string Get(Dictionary<string, string> fields, string name, string fallback) =>
            fields.TryGetValue(name, out var v) && v != "" ? v : fallback;
    }
}
