// Stands in for Microsoft.SharePoint.Client.ClientRuntimeContext/ClientContext (the SharePoint client library):
// requests are queued by Load and the object methods and sent by ExecuteQuery to the local site folder
// (see LocalSites.cs). Authentication modes and credentials are accepted as given; they name the user.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net;
using System.Security;

namespace Microsoft.SharePoint.Client
{
    public enum ClientAuthenticationMode { Default, FormsAuthentication, Anonymous }

    public enum CheckOutType { Online, Offline, None }

    public enum CheckinType { MinorCheckIn, MajorCheckIn, OverwriteCheckIn }

    public class FormsAuthenticationLoginInfo
    {
        public FormsAuthenticationLoginInfo(string loginName, string password)
        {
            LoginName = loginName;
            Password = password;
        }

        public string LoginName { get; set; }
        public string Password { get; set; }
    }

    public class SharePointOnlineCredentials : ICredentials
    {
        /// <summary>
        /// The password is dropped in this stub, and GetCredential gives the user name with an
        /// empty password, unlike the client library, which keeps the password to sign in to
        /// SharePoint Online.
        /// </summary>
        public SharePointOnlineCredentials(string username, SecureString password)
        {
            UserName = username;
        }

        public string UserName { get; }

        public NetworkCredential GetCredential(Uri uri, string authType) => new NetworkCredential(UserName, "");
    }

    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }

    public class CollectionNotInitializedException : InvalidOperationException
    {
        public CollectionNotInitializedException() : base("The collection has not been initialized. It has not been requested or the request has not been executed. It may need to be explicitly requested.") { }
    }

    public class ClientRuntimeContext : IDisposable
    {
        private readonly List<Action> m_pending = new List<Action>();

        public ClientRuntimeContext(string webFullUrl)
        {
            if (string.IsNullOrEmpty(webFullUrl))
                throw new ArgumentNullException(nameof(webFullUrl));
            SiteUri = new Uri(webFullUrl.TrimEnd('/'), UriKind.Absolute);
            Url = webFullUrl.TrimEnd('/');
        }

        internal Uri SiteUri { get; }
        public string Url { get; }
        public ICredentials Credentials { get; set; }
        public ClientAuthenticationMode AuthenticationMode { get; set; }
        public FormsAuthenticationLoginInfo FormsAuthenticationLoginInfo { get; set; }
        public Version ServerVersion { get; private set; }

        public bool HasPendingRequest
        {
            get { lock (m_pending) return m_pending.Count > 0; }
        }

        /// <summary>The user the requests are made as.</summary>
        internal string UserName
        {
            get
            {
                if (AuthenticationMode == ClientAuthenticationMode.Anonymous)
                    return "Anonymous";
                if (AuthenticationMode == ClientAuthenticationMode.FormsAuthentication && FormsAuthenticationLoginInfo != null)
                    return FormsAuthenticationLoginInfo.LoginName;
                if (Credentials is SharePointOnlineCredentials online)
                    return online.UserName;
                if (Credentials is NetworkCredential net && !string.IsNullOrEmpty(net.UserName))
                    return string.IsNullOrEmpty(net.Domain) ? net.UserName : net.Domain + "\\" + net.UserName;
                return Environment.UserName;
            }
        }

        /// <summary>The folder of the web this context was opened on; fails as an unreachable server would.</summary>
        internal string WebFolder
        {
            get
            {
                string folder = LocalSites.Disk(SiteUri, SiteUri.AbsolutePath == "/" ? "/" : Uri.UnescapeDataString(SiteUri.AbsolutePath));
                if (!System.IO.Directory.Exists(folder))
                    throw LocalSites.NotFound();
                return folder;
            }
        }

        internal string WebServerRelativeUrl => SiteUri.AbsolutePath == "/" ? "/" : Uri.UnescapeDataString(SiteUri.AbsolutePath);

        internal void AddQuery(Action action)
        {
            lock (m_pending) m_pending.Add(action);
        }

        /// <summary>
        /// The retrieval expressions are ignored here and the whole object is read at ExecuteQuery,
        /// unlike the library, which fetches only the properties they name.
        /// </summary>
        public void Load<T>(T clientObject, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
        {
            AddQuery(clientObject.Refresh);
        }

        /// <summary>Sends the queued requests in order; the first failure ends the batch and is thrown.</summary>
        public void ExecuteQuery()
        {
            Action[] batch;
            lock (m_pending)
            {
                batch = m_pending.ToArray();
                m_pending.Clear();
            }
            string folder = WebFolder;
            ServerVersion = new Version(16, 0, 0, 0);
            lock (LocalSites.Sync)
                foreach (Action action in batch)
                    action();
        }

        public void Dispose()
        {
            lock (m_pending) m_pending.Clear();
        }
    }

    public class ClientContext : ClientRuntimeContext
    {
        public ClientContext(string webFullUrl) : base(webFullUrl) { }

        public ClientContext(Uri webFullUrl) : base(webFullUrl.AbsoluteUri) { }

        private Web m_web;

        public Web Web => m_web ?? (m_web = new Web(this, WebServerRelativeUrl));

        public Site Site => new Site(this);
    }

    public abstract class ClientObject
    {
        protected ClientObject(ClientRuntimeContext context)
        {
            Context = context;
        }

        public ClientRuntimeContext Context { get; }

        /// <summary>Reads the object from the site folder (run by ExecuteQuery after Load); fails when it is missing.</summary>
        internal abstract void Refresh();
    }

    public abstract class ClientObjectCollection<T> : ClientObject, IEnumerable<T>
    {
        private List<T> m_items;

        protected ClientObjectCollection(ClientRuntimeContext context) : base(context) { }

        protected abstract IEnumerable<T> Read();

        internal override void Refresh() => m_items = new List<T>(Read());

        private List<T> Items => m_items ?? throw new CollectionNotInitializedException();

        public int Count => Items.Count;

        public T this[int index] => Items[index];

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
