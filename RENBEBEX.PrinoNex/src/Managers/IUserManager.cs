/*
 * Declares looking up an ASP.NET membership user by username.
 */
using System.Web;
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Managers {
    public interface IUserManager {
        MembershipUser FindUser(string username);
    }
}
