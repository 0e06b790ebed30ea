/*
 * Reads a membership user's ProviderUserKey as a Guid by unboxing, which throws unless the key
 * holds a Guid.
 */
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Extensions
{
    public static class MembershipUserExtensions
    {
        public static System.Guid GetUserId(this MembershipUser me)
        {
            return ( System.Guid ) me.ProviderUserKey;
        }
    }
}
