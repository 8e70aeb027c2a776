// Stands in for Microsoft.SharePoint.Client.File, FileInformation, ListItem, FieldUserValue and ResourcePath
// (the SharePoint client library): a file of the mapped site folder (LocalSites.cs), with check-out,
// check-in (major, minor, overwrite), publishing, moderation status and editor kept in its library's
// ".library" file and copies of checked-in versions in ".versions/<file>/<version>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Microsoft.SharePoint.Client
{
    public class ResourcePath
    {
        public string DecodedUrl { get; private set; }

        public static ResourcePath FromDecodedUrl(string decodedUrl) => new ResourcePath { DecodedUrl = decodedUrl };
    }

    public class FieldUserValue
    {
        public int LookupId { get; set; }
        public string LookupValue { get; set; }
        public string Email { get; set; }
    }

    public class FileInformation : IDisposable
    {
        internal FileInformation(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; }

        public void Dispose() => Stream.Dispose();
    }

    public class File : ClientObject
    {
        internal File(ClientRuntimeContext context, string serverRelativeUrl) : base(context)
        {
            ServerRelativeUrl = serverRelativeUrl;
        }

        public string ServerRelativeUrl { get; }

        internal string Disk => LocalSites.Disk(Context.SiteUri, ServerRelativeUrl);

        /// <summary>
        /// These read the disk on every access and need no Load, unlike the library, which throws
        /// PropertyOrFieldNotInitializedException for a property not yet loaded.
        /// </summary>
        public string Name => Path.GetFileName(Disk);
        public long Length => new FileInfo(Disk).Length;
        public DateTime TimeCreated => System.IO.File.GetCreationTime(Disk);
        public DateTime TimeLastModified => System.IO.File.GetLastWriteTime(Disk);

        /// <summary>
        /// Only None or Online is reported here, while the library can also report Offline.
        /// </summary>
        public CheckOutType CheckOutType => Read("CheckedOutBy", "") == "" ? CheckOutType.None : CheckOutType.Online;

        private ListItem m_item;

        public ListItem ListItemAllFields => m_item ?? (m_item = new ListItem(this));

        internal string Library => LocalSites.LibraryOf(LocalSites.HostFolder(Context.SiteUri), Context.WebFolder, Disk);

        private string Key => LocalSites.RelativeTo(Library, Disk);

        private string Versions(string version) => Path.Combine(Library, ".versions", Key, version);

        internal string Read(string field, string fallback)
        {
            lock (LocalSites.Sync)
                return LocalSites.Get(LocalSites.Fields(LocalSites.ReadState(Library), Key), field, fallback);
        }

        /// <summary>Changes the file's fields and returns the library settings ("*").</summary>
        internal void Change(Action<Dictionary<string, string>, Dictionary<string, string>> change)
        {
            lock (LocalSites.Sync)
            {
                var state = LocalSites.ReadState(Library);
                change(LocalSites.Fields(state, Key), LocalSites.Fields(state, "*"));
                LocalSites.WriteState(Library, state);
            }
        }

        internal override void Refresh()
        {
            if (!System.IO.File.Exists(Disk))
                throw new ServerException("File Not Found.");
        }

        private ServerException CheckedOut(string user) =>
            new ServerException("The file \"" + ServerRelativeUrl + "\" is checked out for editing by " + user + ".");

        private ServerException NotCheckedOut() =>
            new ServerException("The file \"" + ServerRelativeUrl + "\" is not checked out.");

        private static int[] Version(Dictionary<string, string> fields)
        {
            string[] parts = LocalSites.Get(fields, "_UIVersionString", "1.0").Split('.');
            return new[] { int.Parse(parts[0]), int.Parse(parts[1]) };
        }

        private static bool Setting(Dictionary<string, string> library, string name) => bool.Parse(LocalSites.Get(library, name, "false"));

        public void CheckOut()
        {
            Context.AddQuery(() =>
            {
                Refresh();
                Change((fields, library) =>
                {
                    if (LocalSites.Get(fields, "CheckedOutBy", "") != "")
                        throw CheckedOut(fields["CheckedOutBy"]);
                    fields["CheckedOutBy"] = Context.UserName;
                    Directory.CreateDirectory(Path.GetDirectoryName(Versions("checkout")));
                    System.IO.File.Copy(Disk, Versions("checkout"), true);
                });
            });
        }

        public void CheckIn(string comment, CheckinType checkInType)
        {
            Context.AddQuery(() =>
            {
                Refresh();
                Change((fields, library) =>
                {
                    if (LocalSites.Get(fields, "CheckedOutBy", "") == "")
                        throw NotCheckedOut();
                    int[] v = Version(fields);
                    bool minor = checkInType == CheckinType.MinorCheckIn && Setting(library, "EnableMinorVersions");
                    if (Setting(library, "EnableVersioning") && checkInType != CheckinType.OverwriteCheckIn)
                    {
                        string version = minor ? v[0] + "." + (v[1] + 1) : (v[0] + 1) + ".0";
                        fields["_UIVersionString"] = version;
                        System.IO.File.Copy(Disk, Versions(version), true);
                        if (Setting(library, "EnableModeration"))
                            fields["_ModerationStatus"] = minor ? "3" : "2";
                    }
                    fields["CheckedOutBy"] = "";
                    fields["CheckInComment"] = comment;
                    fields["Editor"] = Context.UserName;
                    System.IO.File.Delete(Versions("checkout"));
                });
            });
        }

        public void UndoCheckOut()
        {
            Context.AddQuery(() =>
            {
                Refresh();
                Change((fields, library) =>
                {
                    if (LocalSites.Get(fields, "CheckedOutBy", "") == "")
                        throw NotCheckedOut();
                    if (System.IO.File.Exists(Versions("checkout")))
                    {
                        System.IO.File.Copy(Versions("checkout"), Disk, true);
                        System.IO.File.Delete(Versions("checkout"));
                    }
                    fields["CheckedOutBy"] = "";
                });
            });
        }

        /// <summary>Makes the current minor version the next major one (Pending under content approval).</summary>
        public void Publish(string comment)
        {
            Context.AddQuery(() =>
            {
                Refresh();
                Change((fields, library) =>
                {
                    if (LocalSites.Get(fields, "CheckedOutBy", "") != "")
                        throw CheckedOut(fields["CheckedOutBy"]);
                    int[] v = Version(fields);
                    if (v[1] > 0)
                        fields["_UIVersionString"] = (v[0] + 1) + ".0";
                    fields["_ModerationStatus"] = Setting(library, "EnableModeration") ? "2" : "0";
                    fields["CheckInComment"] = comment;
                });
            });
        }

        /// <summary>Turns the current major version back into a minor one (Draft).</summary>
        public void UnPublish(string comment)
        {
            Context.AddQuery(() =>
            {
                Refresh();
                Change((fields, library) =>
                {
                    int[] v = Version(fields);
                    if (v[1] == 0 && v[0] > 0)
                        fields["_UIVersionString"] = (v[0] - 1) + ".1";
                    fields["_ModerationStatus"] = "3";
                    fields["CheckInComment"] = comment;
                });
            });
        }

        /// <summary>
        /// Reads the whole file into memory at once, unlike the library, which hands back the
        /// stream of the HTTP response.
        /// </summary>
        public static FileInformation OpenBinaryDirect(ClientContext context, string serverRelativeUrl)
        {
            var file = new File(context, Uri.UnescapeDataString(serverRelativeUrl));
            string folder = context.WebFolder;
            if (!System.IO.File.Exists(file.Disk))
                throw LocalSites.NotFound();
            return new FileInformation(new MemoryStream(System.IO.File.ReadAllBytes(file.Disk)));
        }

        /// <summary>Writes the file; fails with (409) Conflict when it is checked out by another user, when it
        /// exists and overwrite is off, or when its folder is missing, and with (500) when the library
        /// requires check-out (ForceCheckout) and the file is not checked out.</summary>
        public static void SaveBinaryDirect(ClientContext context, string serverRelativeUrl, Stream stream, bool overwriteIfExists)
        {
            var file = new File(context, Uri.UnescapeDataString(serverRelativeUrl));
            string folder = context.WebFolder;
            var conflict = new WebException("The remote server returned an error: (409) Conflict.", WebExceptionStatus.ProtocolError);
            if (!Directory.Exists(Path.GetDirectoryName(file.Disk)) || (System.IO.File.Exists(file.Disk) && !overwriteIfExists))
                throw conflict;
            var content = new MemoryStream();
            stream.CopyTo(content);
            file.Change((fields, library) =>
            {
                string holder = LocalSites.Get(fields, "CheckedOutBy", "");
                if (holder != "" && holder != context.UserName)
                    throw conflict;
                if (holder == "" && Setting(library, "ForceCheckout") && System.IO.File.Exists(file.Disk))
                    throw new WebException("The remote server returned an error: (500) Internal Server Error.", WebExceptionStatus.ProtocolError);
                System.IO.File.WriteAllBytes(file.Disk, content.ToArray());
                fields["Editor"] = context.UserName;
            });
        }
    }

    /// <summary>The list item of a file: its fields as read by Load; changed fields are written by Update.</summary>
    public class ListItem : ClientObject
    {
        private readonly File m_file;
        private readonly Dictionary<string, object> m_changes = new Dictionary<string, object>();

        internal ListItem(File file) : base(file.Context)
        {
            m_file = file;
        }

        public Dictionary<string, object> FieldValues { get; } = new Dictionary<string, object>();

        public object this[string fieldName]
        {
            // A field that was not read gives null in this stub, unlike the library, which throws
            // for a field it has not loaded.
            get => FieldValues.TryGetValue(fieldName, out var value) ? value : null;
            set
            {
                FieldValues[fieldName] = value;
                m_changes[fieldName] = value;
            }
        }

        /// <summary>
        /// Only the name is filled in, so LookupId stays 0 and Email null, unlike the library,
        /// whose user values carry the user's id.
        /// </summary>
        private static FieldUserValue User(string name) => name == "" ? null : new FieldUserValue { LookupValue = name };

        internal override void Refresh()
        {
            m_file.Refresh();
            FieldValues["FileRef"] = m_file.ServerRelativeUrl;
            FieldValues["FileLeafRef"] = m_file.Name;
            FieldValues["File_x0020_Size"] = m_file.Length;
            FieldValues["Created"] = m_file.TimeCreated;
            FieldValues["Modified"] = FieldValues["Last_x0020_Modified"] = FieldValues["SMLastModifiedDate"] = m_file.TimeLastModified;
            FieldValues["Author"] = User(m_file.Read("Author", Environment.UserName));
            FieldValues["Editor"] = User(m_file.Read("Editor", m_file.Read("Author", Environment.UserName)));
            FieldValues["CheckoutUser"] = User(m_file.Read("CheckedOutBy", ""));
            FieldValues["CheckedOutUserId"] = m_file.Read("CheckedOutBy", "");
            FieldValues["_Level"] = m_file.Read("CheckedOutBy", "") != "" ? 255 : m_file.Read("_UIVersionString", "1.0").EndsWith(".0") ? 1 : 2;
            FieldValues["_UIVersionString"] = m_file.Read("_UIVersionString", "1.0");
            FieldValues["_ModerationStatus"] = int.Parse(m_file.Read("_ModerationStatus", "0"));
            FieldValues["_ModerationComments"] = m_file.Read("_ModerationComments", "");
        }

        /// <summary>Queues the changed fields; Modified is the file's own time, Editor a user name.</summary>
        public void Update()
        {
            var changes = new Dictionary<string, object>(m_changes);
            m_changes.Clear();
            Context.AddQuery(() =>
            {
                m_file.Refresh();
                m_file.Change((fields, library) =>
                {
                    foreach (var change in changes)
                    {
                        if (change.Key == "Modified")
                            System.IO.File.SetLastWriteTime(m_file.Disk, Convert.ToDateTime(change.Value));
                        else if (change.Value is FieldUserValue user)
                            fields[change.Key] = user.LookupValue;
                        else if (change.Key == "_ModerationStatus")
                            fields[change.Key] = Convert.ToInt32(change.Value).ToString();
                        else
                            fields[change.Key] = Convert.ToString(change.Value);
                    }
                });
            });
        }
    }
}
