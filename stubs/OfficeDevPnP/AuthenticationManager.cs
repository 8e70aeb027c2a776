// Stands in for OfficeDevPnP.Core.AuthenticationManager: the claims (AD FS) sign-in gives a context on the
// mapped site (stubs/SharePoint) as the given domain user; the STS and its identifier are accepted as given.
// Like the sign-in it replaces, it reaches the site at once, so a wrong URL fails here.
using System.Net;
using Microsoft.SharePoint.Client;

namespace OfficeDevPnP.Core
{
    public class AuthenticationManager
    {
        public ClientContext GetADFSUserNameMixedAuthenticatedContext(string siteUrl, string user, string password, string domain, string sts, string idpId, int logonTokenCacheExpirationWindow = 10)
        {
            var context = new ClientContext(siteUrl) { Credentials = new NetworkCredential(user, password, domain) };
            context.Load(context.Web);
            context.ExecuteQuery();
            return context;
        }
    }
}
