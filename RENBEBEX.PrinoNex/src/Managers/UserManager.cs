/*
 * Looks up one membership user by name through the configured ASP.NET membership provider.
 */
using System;
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Managers
{
    public class UserManager : IUserManager
    {
        public MembershipUser FindUser(String username)
        {
            return Membership.GetUser(username);
        }
    }
}
