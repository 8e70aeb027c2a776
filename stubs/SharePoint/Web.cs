// Stands in for Microsoft.SharePoint.Client.Site, Web, List, Folder and their collections (the SharePoint
// client library): webs, document libraries and folders are the folders of the mapped site (LocalSites.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client
{
    public class Site : ClientObject
    {
        internal Site(ClientContext context) : base(context) { }

        public string Url => Context.Url;

        public Web RootWeb => ((ClientContext)Context).Web;

        internal override void Refresh()
        {
            string folder = Context.WebFolder;
        }
    }

    public class Web : ClientObject
    {
        internal Web(ClientRuntimeContext context, string serverRelativeUrl) : base(context)
        {
            ServerRelativeUrl = serverRelativeUrl;
        }

        internal string Disk => LocalSites.Disk(Context.SiteUri, ServerRelativeUrl);

        public string ServerRelativeUrl { get; }

        public string Url => Context.SiteUri.GetLeftPart(UriPartial.Authority) + (ServerRelativeUrl == "/" ? "" : ServerRelativeUrl);

        /// <summary>
        /// Read from the .web file on each access with no Load needed, unlike the library, which
        /// throws PropertyOrFieldNotInitializedException until Title is loaded.
        /// </summary>
        public string Title
        {
            get
            {
                string marker = Path.Combine(Disk, ".web");
                string title = System.IO.File.Exists(marker) ? System.IO.File.ReadAllLines(marker).FirstOrDefault() : null;
                return string.IsNullOrEmpty(title) ? (ServerRelativeUrl == "/" ? Context.SiteUri.Host : Path.GetFileName(Disk)) : title;
            }
        }

        private WebCollection m_webs;
        private ListCollection m_lists;

        public WebCollection Webs => m_webs ?? (m_webs = new WebCollection(this));

        public ListCollection Lists => m_lists ?? (m_lists = new ListCollection(this));

        public Folder GetFolderByServerRelativeUrl(string serverRelativeUrl) => new Folder(Context, serverRelativeUrl);

        public File GetFileByServerRelativePath(ResourcePath serverRelativePath) => new File(Context, serverRelativePath.DecodedUrl);

        internal string Child(string name) => ServerRelativeUrl.TrimEnd('/') + "/" + name;

        internal override void Refresh()
        {
            if (!Directory.Exists(Disk))
                throw LocalSites.NotFound();
        }
    }

    public class WebCollection : ClientObjectCollection<Web>
    {
        private readonly Web m_web;

        internal WebCollection(Web web) : base(web.Context)
        {
            m_web = web;
        }

        protected override IEnumerable<Web> Read() =>
            Directory.GetDirectories(m_web.Disk).Where(d => !LocalSites.Hidden(d) && LocalSites.IsWeb(d)).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
                .Select(d => new Web(Context, m_web.Child(Path.GetFileName(d))));
    }

    public class ListCollection : ClientObjectCollection<List>
    {
        private readonly Web m_web;

        internal ListCollection(Web web) : base(web.Context)
        {
            m_web = web;
        }

        protected override IEnumerable<List> Read() =>
            Directory.GetDirectories(m_web.Disk).Where(d => !LocalSites.Hidden(d) && !LocalSites.IsWeb(d)).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
                .Select(d => new List(m_web, Path.GetFileName(d)));

        /// <summary>
        /// The title is taken as the library's folder name, unlike SharePoint, where a list's title
        /// and its URL can differ.
        /// </summary>
        public List GetByTitle(string title) => new List(m_web, title);
    }

    /// <summary>A document library: a folder below a web. Its settings are the "*" lines of its ".library" file.</summary>
    public class List : ClientObject
    {
        private readonly Web m_web;

        internal List(Web web, string title) : base(web.Context)
        {
            m_web = web;
            Title = title;
        }

        public string Title { get; }

        public string ParentWebUrl => m_web.ServerRelativeUrl;

        private Folder m_root;

        public Folder RootFolder => m_root ?? (m_root = new Folder(Context, m_web.Child(Title)));

        private string Setting(string name, string fallback) =>
            LocalSites.Get(LocalSites.Fields(LocalSites.ReadState(RootFolder.Disk), "*"), name, fallback);

        /// <summary>
        /// Each setting is read from the .library file on access with no Load needed, unlike the
        /// library, which throws for a property not yet loaded.
        /// </summary>
        public int BaseTemplate => int.Parse(Setting("BaseTemplate", "101"));
        public bool EnableVersioning => bool.Parse(Setting("EnableVersioning", "false"));
        public bool EnableMinorVersions => bool.Parse(Setting("EnableMinorVersions", "false"));
        public bool EnableModeration => bool.Parse(Setting("EnableModeration", "false"));
        public bool EnableAttachments => bool.Parse(Setting("EnableAttachments", "false"));

        internal override void Refresh()
        {
            string folder = RootFolder.Disk;
            if (LocalSites.Hidden(folder) || !Directory.Exists(folder) || LocalSites.IsWeb(folder))
                throw new ServerException("List '" + Title + "' does not exist at site with URL '" + m_web.Url + "'.");
        }
    }

    public class Folder : ClientObject
    {
        internal Folder(ClientRuntimeContext context, string serverRelativeUrl) : base(context)
        {
            ServerRelativeUrl = serverRelativeUrl.TrimEnd('/');
        }

        internal string Disk => LocalSites.Disk(Context.SiteUri, ServerRelativeUrl);

        public string ServerRelativeUrl { get; }

        public string Name => Path.GetFileName(Disk);

        private FolderCollection m_folders;
        private FileCollection m_files;

        public FolderCollection Folders => m_folders ?? (m_folders = new FolderCollection(this));

        public FileCollection Files => m_files ?? (m_files = new FileCollection(this));

        /// <summary>The server-relative URLs of the folder's subfolders or files, hidden ones left out.</summary>
        internal IEnumerable<string> Entries(Func<string, string[]> list) =>
            list(Disk).Where(p => !LocalSites.Hidden(p)).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).Select(p => ServerRelativeUrl + "/" + Path.GetFileName(p));

        internal override void Refresh()
        {
            if (!Directory.Exists(Disk))
                throw new ServerException("File Not Found.");
        }
    }

    public class FolderCollection : ClientObjectCollection<Folder>
    {
        private readonly Folder m_folder;

        internal FolderCollection(Folder folder) : base(folder.Context)
        {
            m_folder = folder;
        }

        protected override IEnumerable<Folder> Read() => m_folder.Entries(Directory.GetDirectories).Select(url => new Folder(Context, url));
    }

    public class FileCollection : ClientObjectCollection<File>
    {
        private readonly Folder m_folder;

        internal FileCollection(Folder folder) : base(folder.Context)
        {
            m_folder = folder;
        }

        protected override IEnumerable<File> Read() => m_folder.Entries(Directory.GetFiles).Select(url => new File(Context, url));
    }
}
