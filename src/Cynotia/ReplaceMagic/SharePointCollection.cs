namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// A connected SharePoint site with its logon data (MMain.sPointCollection, MMain.spData).
    /// AuthenticationMode is the index of the logon choice as text: 0 Windows, 1 SharePoint Online,
    /// 2 Anonymous, 3 Forms, 4 Claims/ADFS.
    /// </summary>
    public class SharePointCollection
    {
        public string URL { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AuthenticationMode { get; set; }
        public string ClaimsDomain { get; set; }
        public string ClaimsSTS { get; set; }
        public string ClaimsIDPLD { get; set; }

        public SharePointCollection()
        {
        }

        public SharePointCollection(string url, string username, string password, string authenticationMode, string claimsDomain, string claimsSTS, string claimsIDPLD)
        {
            URL = url;
            Username = username;
            Password = password;
            AuthenticationMode = authenticationMode;
            ClaimsDomain = claimsDomain;
            ClaimsSTS = claimsSTS;
            ClaimsIDPLD = claimsIDPLD;
        }
    }
}
