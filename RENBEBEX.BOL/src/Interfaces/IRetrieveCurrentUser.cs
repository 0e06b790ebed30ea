/*
 * Returns the user for the current caller as an ASP.NET MembershipUser.
 */
using System.Web.Security;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IRetrieveCurrentUser
    {
        MembershipUser GetUser();
    }
}
