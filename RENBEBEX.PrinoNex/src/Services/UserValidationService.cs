using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Services
{
    public class UserValidationService
    {
        /// <summary>
        /// Checks whether the user is valid for authentication with MP5
        /// 
        /// Checks performed:
        /// 1. Is the user on the server
        /// 2. Is the user valid on MP5 (and has the correct authentication type)
        /// 3. Is the user Authenticated
        /// 4. Is the user signed out
        /// </summary>
        /// <params>
        /// <name>username</name>
        /// <name>userPrincipalities</name>
        /// </params>
        public PageRedirectType? IsValid(string username, UserPrincipalities userPrincipalities)
        {
            // Returns a redirect for the first failing check, or null when the user may continue.
            var singleSignOnManager = ServiceLocator.Current.Create<ISingleSignOnManager>();

            // The heavier checks run once per session; the sign-in check below runs on every call.
            if (HttpContext.Current?.Session["UserChecked"] == null)
            {
                //Have users been imported?
                using (var gatewayDatabaseRepository = new GatewayUserRepository())
                {
                    if (!gatewayDatabaseRepository.GetAll().Any())
                    {
                        return PageRedirectType.NoUsers;
                    }
                }

                if (AuthenticationModeManager.GetAuthenticationType() == AuthenticationModeManager.AuthenticationTypEnum.AllowWindowsAuthentication)
                {
                    //Get user (using windows ID if needed)
                    var loginHelper = new LoginHelper();
                    var user = loginHelper.GetUserUsingWindowsAuthentication(username);

                    // Under Windows authentication the user must also exist in membership.
                    if (user == null)
                    {
                        return PageRedirectType.UnknownUser;
                    }
                }

                var userExists = singleSignOnManager.DoesUserExist(username);
                if (!userExists)
                {
                    return PageRedirectType.UnknownUser;
                }

                if (HttpContext.Current.User == null ||
                    HttpContext.Current.User.Identity == null ||
                    !HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    return PageRedirectType.UserNotAuthenticated;
                }

                // UserChecked is set only after every check passes, so any failure repeats the
                // checks next time.
                if (HttpContext.Current != null)
                {
                    HttpContext.Current.Session["UserChecked"] = true;
                }
            }

            // Evaluated each call so a sign-out elsewhere takes effect immediately.
            var isSignedInAsync = singleSignOnManager.IsSignedInAsync(userPrincipalities).GetAwaiter().GetResult();

            if (!isSignedInAsync)
            {
                return PageRedirectType.UserSignedOut;
            }
            
            return null;
        }
    }
}
