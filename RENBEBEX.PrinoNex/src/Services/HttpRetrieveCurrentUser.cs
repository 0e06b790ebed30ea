/*
 * Resolves the membership user for the name of the current HTTP request's identity.
 */
using System.Web;
using System.Web.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpRetrieveCurrentUser : IRetrieveCurrentUser
    {
        private readonly LoginHelper _loginHelper;
        private readonly HttpContextBase _httpContextBase;

        public HttpRetrieveCurrentUser(LoginHelper loginHelper, HttpContextBase httpContextBase)
        {
            _loginHelper = loginHelper;
            _httpContextBase = httpContextBase;
        }

        public MembershipUser GetUser()
        {
            var user = Membership.GetUser(_httpContextBase.User.Identity.Name);
            // Under Windows authentication, the provider lookup is replaced by a case-insensitive
            // search over all users. When the identity name is empty, that search falls back to
            // the process's Windows identity.
            if (AuthenticationModeManager.GetAuthenticationType() == AuthenticationModeManager.AuthenticationTypEnum.AllowWindowsAuthentication)
                user = _loginHelper.GetUserUsingWindowsAuthentication(_httpContextBase.User.Identity.Name);

            return user;
        }
    }
}
