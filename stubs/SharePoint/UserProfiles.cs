// Stands in for Microsoft.SharePoint.Client.UserProfiles.PeopleManager and PersonProperties (the SharePoint
// client library): the profile of an account on the mapped site; the local site keeps no profiles beyond
// the account name, so loading one only needs the site to answer and a signed-in user.
namespace Microsoft.SharePoint.Client.UserProfiles
{
    public class PeopleManager
    {
        private readonly ClientRuntimeContext m_context;

        public PeopleManager(ClientRuntimeContext context)
        {
            m_context = context;
        }

        public PersonProperties GetPropertiesFor(string accountName) => new PersonProperties(m_context, accountName);
    }

    public class PersonProperties : ClientObject
    {
        internal PersonProperties(ClientRuntimeContext context, string accountName) : base(context)
        {
            AccountName = accountName;
        }

        public string AccountName { get; }

        internal override void Refresh()
        {
            if (Context.AuthenticationMode == ClientAuthenticationMode.Anonymous)
                throw new ServerException("Access denied. You do not have permission to perform this action or access this resource.");
        }
    }
}
