/*
 * Exposes the static Membership user lookups, by user name or by Guid key, as instance methods
 * behind IMembershipService.
 */
using System;
using System.Web;
using System.Web.Security;
using RENBEBEX.PrinoNex.Services.Interface;

namespace RENBEBEX.PrinoNex.Services
{
    public class MembershipService : IMembershipService
    {
        public MembershipUser GetUser(string username)
        {
            return Membership.GetUser(username);
        }

        public MembershipUser GetUser(Guid userId)
        {
            return Membership.GetUser(userId);
        }
    }
}
