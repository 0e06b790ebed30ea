/*
 * Finds a membership user by name while ignoring case. When no name is given, it defaults to the
 * Windows identity of the running process.
 */
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.EF_Repositories;

namespace RENBEBEX.PrinoNex.Services
{
    public class LoginHelper
    {
        public MembershipUser GetUserUsingWindowsAuthentication(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                username = WindowsIdentity.GetCurrent().Name;
            }

            var allUsers = Membership.GetAllUsers();
            MembershipUser user = null;

            foreach (MembershipUser users in allUsers)
            {
                // The loop never stops early, so if two names differ only in case, the last one
                // enumerated wins. A null result means no match.
                if (users.UserName.ToUpperInvariant().Equals(username.ToUpperInvariant()))
                {
                    user = users;
                }
            }

            return user;
        }
    }
}
